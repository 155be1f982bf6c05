namespace Mass
{
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Empty message box behaviour with no logic yet.
    /// </summary>
    public class MessageBoxPanel : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
