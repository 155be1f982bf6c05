/*
 * Coroutine helpers that move custom level packages over HTTP. PostFiles zips a level folder's
 * Level.bin and ScreenShot.png into a scratch file under persistentDataPath and posts it with an
 * Authorization header. DownLoadFile fetches such a zip and extracts the same two entries into a
 * folder. DeleteFile sends an authorized DELETE, and DownLoadNotice fetches plain text. The
 * coroutines yield on their requests, so callers drive them with StartCoroutine. Results reach
 * callers only through the optional callbacks. DeleteOnLineFile removes the whole OnlineLevels
 * folder.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Networking;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

public class HttpClient
{
    public static IEnumerator PostFiles(string https_url, string map_path, string token,
        Action<string, long, string> callback)
    {
        // Every upload reuses the same scratch path persistentDataPath/tmp, so two overlapping
        // uploads would write the same file.
        ZipFile zip_file = ZipFile.Create(Application.persistentDataPath + "/tmp");
        zip_file.BeginUpdate();        	
        // Each entry is stored under a bare file name at the archive root. DownLoadFile looks up
        // entries by exactly these names.
        zip_file.Add(map_path + "/Level.bin", "Level.bin");
        zip_file.Add(map_path + "/ScreenShot.png", "ScreenShot.png");
        zip_file.CommitUpdate();      
        zip_file.Close();    
        Dictionary<string, string> header = new Dictionary<string, string>();
        header["Authorization"] = token;
        // Passing a body to WWW makes the request a POST. The header dictionary carries the token
        // unchanged as the Authorization value.
        WWW www = new WWW(https_url, File.ReadAllBytes(Application.persistentDataPath + "/tmp"), header);
        yield return www;
        // A transport error is only logged here; execution still continues into the status check
        // below.
        if (www.error != null)
        {
            Debug.LogError("error:" + www.error);
        }

        // The callback fires when the status line contains 200, or with the error and code 0 when
        // no response came. Any other status is only logged.
        string status;
        if (!www.responseHeaders.TryGetValue("STATUS", out status))
        {
            if (callback != null)
                callback(www.error, 0, www.text);
        }
        else if (status.Contains("200") && callback != null)
        {
            callback(www.error, 200, www.text);
        }
        else
        {
            Debug.LogWarning(string.Format("error:{0},STATUS:{1}", www.error, status));
        }
        www.Dispose();
    }

    /// <summary>
    /// Expects a zip containing ScreenShot.png and Level.bin. On a network or HTTP error the
    /// callback gets the error and response code, and nothing is written to disk. The folder at
    /// path is created if it is missing, and existing files there are overwritten.
    /// </summary>
    public static IEnumerator DownLoadFile(string url, string path, Action<string, long> callback)
        { 
            //创建一个下载协程，从url链接读取字节流并下拉到磁盘的指定文件夹下
        UnityWebRequest webRequest = UnityWebRequest.Get(url);
        yield return webRequest.Send();
        if (webRequest.isNetworkError || webRequest.isHttpError)
        {
            Debug.Log(webRequest.error);
            if (callback != null)
                callback(webRequest.error, webRequest.responseCode);
            yield break;
        }

        Debug.Log(webRequest.responseCode);

        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // The whole response is held in memory and read as a zip archive, with no temporary file
        // on disk.
        Stream bytes_stream = new MemoryStream(webRequest.downloadHandler.data);
        ZipFile z = new ZipFile(bytes_stream);
        Stream image_stream = z.GetInputStream(z.GetEntry("ScreenShot.png"));
        FileStream image_file_stream = File.Create(path + "/ScreenShot.png");
        // Copies in 4096-byte chunks until the entry stream is exhausted.
        CopyStream(image_stream, image_file_stream, webRequest.downloadedBytes);
        image_stream.Close();
        image_file_stream.Close();
        image_stream = z.GetInputStream(z.GetEntry("Level.bin"));
        image_file_stream = File.Create(path+"/Level.bin");
        CopyStream(image_stream, image_file_stream, webRequest.downloadedBytes);
        image_stream.Close();
        image_file_stream.Close();
        z.Close();
        if (callback != null)
            callback(webRequest.error, webRequest.responseCode);
        webRequest.Dispose();
    }
    
    /// <summary>
    /// Only network errors are logged. HTTP error statuses still reach the callback, so callers
    /// must check the response code themselves.
    /// </summary>
    public static IEnumerator DeleteFile(string url, string token, Action<string, long> callback = null)
    {
        UnityWebRequest webRequest = UnityWebRequest.Delete(url);
        webRequest.SetRequestHeader("authorization", token);
        yield return webRequest.Send();
        if (webRequest.isNetworkError)
        {
            Debug.Log(webRequest.error);
        }

        Debug.Log(webRequest.responseCode);
        if (callback != null)
            callback(webRequest.error, webRequest.responseCode);
        webRequest.Dispose();
    }

    /// <summary>
    /// 删除下载文件夹
    /// </summary>
    public static void DeleteOnLineFile()
    {
        string path = Application.persistentDataPath + "/OnlineLevels";
        if (Directory.Exists(path))
        {
            Directory.Delete(path, true);
        }
    }

    /// <summary>
    /// The callback runs even after a network error, receiving whatever text the download handler
    /// holds.
    /// </summary>
    public static IEnumerator DownLoadNotice(string url, Action<string> callback = null)
    {
        UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.Send();
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }

        if (callback != null)
            callback(www.downloadHandler.text);
        Debug.Log("======================== text = " + www.downloadHandler.text);
        www.Dispose();
    }

    /// <summary>
    /// ReadBytes returns an empty array only at end of stream, which ends the loop. Disposing the
    /// reader and writer also closes input and output.
    /// </summary>
    private static void CopyStream(Stream input, Stream output, ulong count)
    {
        int buffSize = 4096;
        using (BinaryReader reader = new BinaryReader(input))
        {
            using (BinaryWriter writer = new BinaryWriter(output))
            {
                while (true)
                {
                    byte[] chunk = reader.ReadBytes(buffSize);
                    if (chunk.Length == 0)
                        break;
                    writer.Write(chunk);
                }
            }
        }
    }
}
