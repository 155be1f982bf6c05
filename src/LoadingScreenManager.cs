/*
 * Keeps loading state as properties that callers poll. LoadForSeconds starts a timer coroutine
 * that clears IsLoading when it ends, and StopLoading and LoadThenFail cancel that timer first.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The loading screen: shown for a while, until stopped, or until it fails with the reason.
/// </summary>
public class LoadingScreenManager : MonoBehaviour
{
    public bool IsLoading { get; private set; }

    public ConnectionErrorType? FailedWith { get; private set; }

    public string FailMessage { get; private set; }

    public void LoadForSeconds(float seconds)
    {
        // Without this, an earlier timer would clear IsLoading before the new period ends.
        StopAllCoroutines();
        StartCoroutine(LoadFor(seconds));
    }

    private IEnumerator LoadFor(float seconds)
    {
        IsLoading = true;
        yield return new WaitForSeconds(seconds);
        IsLoading = false;
    }

    public void LoadThenFail(ConnectionErrorType error, string message)
    {
        StopAllCoroutines();
        IsLoading = false;
        // Nothing here resets FailedWith, so it stays set through later loads.
        FailedWith = error;
        FailMessage = message;
        Debug.LogWarning("Connection failed: " + error + " " + message);
    }

    public void StopLoading()
    {
        StopAllCoroutines();
        IsLoading = false;
    }
}
