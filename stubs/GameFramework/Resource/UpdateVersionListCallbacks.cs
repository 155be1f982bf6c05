// Stand-in for the game framework library: the callbacks of a version list update.
namespace GameFramework.Resource
{
    public delegate void UpdateVersionListSuccessCallback(string downloadPath, string downloadUri);

    public delegate void UpdateVersionListFailureCallback(string downloadUri, string errorMessage);

    public sealed class UpdateVersionListCallbacks
    {
        public UpdateVersionListCallbacks(UpdateVersionListSuccessCallback updateVersionListSuccessCallback, UpdateVersionListFailureCallback updateVersionListFailureCallback = null)
        {
            if (updateVersionListSuccessCallback == null)
            {
                throw new GameException("Update version list success callback is invalid.");
            }

            UpdateVersionListSuccessCallback = updateVersionListSuccessCallback;
            UpdateVersionListFailureCallback = updateVersionListFailureCallback;
        }

        public UpdateVersionListSuccessCallback UpdateVersionListSuccessCallback { get; }

        public UpdateVersionListFailureCallback UpdateVersionListFailureCallback { get; }
    }
}
