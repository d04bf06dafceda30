// Stand-in for the Java side of the Android build: UnityPlayer and the game's activity, with its
// waiting dialog, pay channel dialog, update check and photo picker. Nothing is drawn: each call is
// written to the console, and the answers go back through UnitySendMessage.
// ANDROID_PHOTO names the image file that the photo picker and the camera hand over; unset, the
// player is taken to have cancelled.
using System;
using System.IO;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            AndroidMessages.Send(objectName, methodName, message);
        }
    }

    public class UnityPlayerActivity
    {
        static void Log(string text)
        {
            Debug.Log("Activity: " + text);
        }

        public void showWaitingDialog()
        {
            Log("waiting dialog shown");
        }

        public void dismissWaitingDialog()
        {
            Log("waiting dialog closed");
        }

        public void checkUpdate(string url)
        {
            Log("update from " + url);
        }

        public void exitGame()
        {
            Log("exit");
            Application.Quit();
        }

        // The dialog offers the first channel, Alipay.
        public void showSelectPayChannelDialog(string objectName, string methodName)
        {
            Log("pay channel dialog: Ali");
            UnityPlayer.UnitySendMessage(objectName, methodName, "Ali");
        }

        public void SelectPhoto(int width, int height, string fileUri, int quality)
        {
            SavePhoto("album", fileUri);
        }

        public void TakePhoto(int width, int height, string fileUri, int quality)
        {
            SavePhoto("camera", fileUri);
        }

        // The photo is written to the file the game names, then GameCenter is told.
        static void SavePhoto(string from, string fileUri)
        {
            string photo = Environment.GetEnvironmentVariable("ANDROID_PHOTO");
            if (string.IsNullOrEmpty(photo) || !File.Exists(photo))
            {
                Log(from + ": no photo chosen");
                return;
            }
            File.Copy(photo, new Uri(fileUri).LocalPath, true);
            Log(from + ": photo " + photo);
            UnityPlayer.UnitySendMessage("GameCenter", "OnChooseFileOk", "");
        }
    }
}
