// Stand-in for InControl: the input manager, which holds the attached devices and the active one
// (the last attached) and raises their events; once set up, its manager object in the scene
// raises OnUpdate each frame. Its settings are kept; no hardware is read.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace InControl
{
    public class InputManager
    {
        /// <summary>The manager object's script: each frame it updates the input manager.</summary>
        private sealed class Updater : UnityEngine.MonoBehaviour
        {
            private void Update()
            {
                if (IsSetup)
                {
                    OnUpdate?.Invoke(++tick_, UnityEngine.Time.deltaTime);
                }
            }
        }

        public static readonly string Version = "stand-in";

        private static readonly List<InputDevice> devices_ = new List<InputDevice>();
        private static readonly List<InputDeviceManager> device_managers_ = new List<InputDeviceManager>();
        private static InputDevice active_device_;
        private static Updater updater_;
        private static ulong tick_;

        public static ReadOnlyCollection<InputDevice> Devices = devices_.AsReadOnly();

        public static event Action OnSetup;

        public static event Action<ulong, float> OnUpdate;

        public static event Action OnReset;

        public static event Action<InputDevice> OnDeviceAttached;

        public static event Action<InputDevice> OnDeviceDetached;

        public static event Action<InputDevice> OnActiveDeviceChanged;

        public static bool CommandWasPressed;

        public static bool InvertYAxis;

        public static bool IsSetup;

        public static bool AnyKeyIsPressed;

        public static bool Enabled = true;

        public static bool SuspendInBackground;

        public static bool EnableNativeInput;

        public static bool EnableXInput;

        public static uint XInputUpdateRate;

        public static uint XInputBufferSize;

        public static bool NativeInputEnableXInput;

        public static bool NativeInputPreventSleep;

        public static uint NativeInputUpdateRate;

        public static bool EnableICade;

        public static InputDevice ActiveDevice
        {
            get { return active_device_ ?? InputDevice.Null; }
        }

        /// <summary>Detaches every device, then sets up again, with the manager object if it is gone.</summary>
        public static void Reload()
        {
            foreach (InputDevice device in devices_.ToArray())
            {
                DetachDevice(device);
            }
            OnReset?.Invoke();
            if (updater_ == null)
            {
                updater_ = new UnityEngine.GameObject("InControl").AddComponent<Updater>();
            }
            tick_ = 0;
            IsSetup = true;
            OnSetup?.Invoke();
        }

        public static void ClearInputState()
        {
            foreach (InputDevice device in devices_)
            {
                device.Direction = default(UnityEngine.Vector2);
                device.AnyButtonIsPressed = false;
            }
            CommandWasPressed = false;
            AnyKeyIsPressed = false;
        }

        public static void AddDeviceManager(InputDeviceManager deviceManager)
        {
            device_managers_.Add(deviceManager);
        }

        public static void AttachDevice(InputDevice device)
        {
            devices_.Add(device);
            OnDeviceAttached?.Invoke(device);
            // This stub makes each newly attached device active at once, while InControl picks the
            // active device from recent input during its own update.
            SetActiveDevice(device);
        }

        public static void DetachDevice(InputDevice device)
        {
            if (devices_.Remove(device))
            {
                OnDeviceDetached?.Invoke(device);
                if (device == active_device_)
                {
                    // Here the last device still attached becomes active. InControl instead picks
                    // the next active device from recent input.
                    SetActiveDevice(devices_.Count > 0 ? devices_[devices_.Count - 1] : null);
                }
            }
        }

        /// <summary>Devices here have no profiles, so none is hidden.</summary>
        public static void HideDevicesWithProfile(Type type)
        {
        }

        public static bool AnyButtonIsPressed()
        {
            return devices_.Exists(device => device.AnyButtonIsPressed);
        }

        private static void SetActiveDevice(InputDevice device)
        {
            active_device_ = device;
            OnActiveDeviceChanged?.Invoke(ActiveDevice);
        }
    }
}
