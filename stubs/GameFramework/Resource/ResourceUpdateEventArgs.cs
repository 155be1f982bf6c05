// Stand-in for the game framework library: the events of a resource update.
using System;

namespace GameFramework.Resource
{
    /// <summary>
    /// These event args are built through internal constructors, whereas the library's resource
    /// update event args derive from its own event args base, are fetched through a static Create
    /// from its reference pool and are returned to that pool after use.
    /// </summary>
    public sealed class ResourceUpdateStartEventArgs : EventArgs
    {
        internal ResourceUpdateStartEventArgs(string name, string downloadPath, string downloadUri, int currentLength, int zipLength, int retryCount)
        {
            Name = name;
            DownloadPath = downloadPath;
            DownloadUri = downloadUri;
            CurrentLength = currentLength;
            ZipLength = zipLength;
            RetryCount = retryCount;
        }

        public string Name { get; }

        public string DownloadPath { get; }

        public string DownloadUri { get; }

        public int CurrentLength { get; }

        public int ZipLength { get; }

        public int RetryCount { get; }
    }

    public sealed class ResourceUpdateChangedEventArgs : EventArgs
    {
        internal ResourceUpdateChangedEventArgs(string name, string downloadPath, string downloadUri, int currentLength, int zipLength)
        {
            Name = name;
            DownloadPath = downloadPath;
            DownloadUri = downloadUri;
            CurrentLength = currentLength;
            ZipLength = zipLength;
        }

        public string Name { get; }

        public string DownloadPath { get; }

        public string DownloadUri { get; }

        public int CurrentLength { get; }

        public int ZipLength { get; }
    }

    public sealed class ResourceUpdateSuccessEventArgs : EventArgs
    {
        internal ResourceUpdateSuccessEventArgs(string name, string downloadPath, string downloadUri, int length, int zipLength)
        {
            Name = name;
            DownloadPath = downloadPath;
            DownloadUri = downloadUri;
            Length = length;
            ZipLength = zipLength;
        }

        public string Name { get; }

        public string DownloadPath { get; }

        public string DownloadUri { get; }

        public int Length { get; }

        public int ZipLength { get; }
    }

    public sealed class ResourceUpdateFailureEventArgs : EventArgs
    {
        internal ResourceUpdateFailureEventArgs(string name, string downloadUri, int retryCount, int totalRetryCount, string errorMessage)
        {
            Name = name;
            DownloadUri = downloadUri;
            RetryCount = retryCount;
            TotalRetryCount = totalRetryCount;
            ErrorMessage = errorMessage;
        }

        public string Name { get; }

        public string DownloadUri { get; }

        public int RetryCount { get; }

        public int TotalRetryCount { get; }

        public string ErrorMessage { get; }
    }
}
