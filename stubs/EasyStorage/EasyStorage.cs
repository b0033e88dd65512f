// Replacement for EasyStorage (a save-device library that no package registry serves), written
// from the games' calls. A SharedSaveDevice is ready once PromptForDevice is called; files are
// written and read for real in <save root>/<container>/<file>. The save root is the folder named
// by the environment variable EASYSTORAGE_ROOT, or else the user's data folder.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    public enum Language
    {
        English,
        French,
        Spanish
    }

    public static class EasyStorageSettings
    {
        public static Language[] SupportedLanguages { get; private set; }

        public static void SetSupportedLanguages(params Language[] languages)
        {
            SupportedLanguages = languages;
        }
    }

    public enum SaveDeviceEventResponse
    {
        Prompt,
        Force
    }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    //Only named by a handler the games never hand on: saving happens at once here
    public class FileActionCompletedEventArgs : EventArgs
    {
    }

    public delegate void FileAction(Stream stream);

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        bool IsBusy { get; }

        event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        void PromptForDevice();
        void SaveAsync(string containerName, string fileName, FileAction saveAction);
        void Load(string containerName, string fileName, FileAction loadAction);
        bool FileExists(string containerName, string fileName);
    }

    public class SharedSaveDevice : IAsyncSaveDevice, IGameComponent
    {
        //There is a single device on this machine: it can't be cancelled or pulled out
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        public bool IsReady { get; private set; }

        //Saving happens at once, so the device is never busy between calls
        public bool IsBusy
        {
            get { return false; }
        }

        private static string SaveRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("EASYSTORAGE_ROOT");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EasyStorage");
                return root;
            }
        }

        public void Initialize()
        {
        }

        public void PromptForDevice()
        {
            IsReady = true;
        }

        public void SaveAsync(string containerName, string fileName, FileAction saveAction)
        {
            string path = GetPath(containerName, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
                saveAction(stream);
        }

        public void Load(string containerName, string fileName, FileAction loadAction)
        {
            using (FileStream stream = File.OpenRead(GetPath(containerName, fileName)))
                loadAction(stream);
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(GetPath(containerName, fileName));
        }

        private string GetPath(string containerName, string fileName)
        {
            if (!IsReady)
                throw new InvalidOperationException("No storage device has been chosen.");
            return Path.Combine(SaveRoot, containerName, fileName);
        }
    }
}
