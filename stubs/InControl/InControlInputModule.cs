// Stand-in for InControl: the UI input module that feeds UI events from the player's actions on a
// device. It keeps its settings; there is no UI event system here to feed.
using UnityEngine;

namespace InControl
{
    public class InControlInputModule : MonoBehaviour
    {
        public enum Button
        {
            Action1,
            Action2,
            Action3,
            Action4,
        }

        public static bool IsStartTick { get; set; }

        public Button submitButton = Button.Action1;

        public Button cancelButton = Button.Action2;

        public float analogMoveThreshold;

        public float moveRepeatFirstDuration;

        public float moveRepeatDelayDuration;

        public bool forceModuleActive;

        public bool allowMouseInput;

        public bool focusOnMouseHover;

        private InputDevice device_;

        public PlayerAction SubmitAction { get; set; }

        public PlayerAction CancelAction { get; set; }

        public PlayerTwoAxisAction MoveAction { get; set; }

        /// <summary>The device set, else the active one.</summary>
        public InputDevice Device
        {
            get { return device_ ?? InputManager.ActiveDevice; }
            set { device_ = value; }
        }

        public void UpdateModule()
        {
        }

        public bool IsModuleSupported()
        {
            return true;
        }

        public bool ShouldActivateModule()
        {
            return isActiveAndEnabled;
        }

        public void ActivateModule()
        {
        }

        public void Process()
        {
        }
    }
}
