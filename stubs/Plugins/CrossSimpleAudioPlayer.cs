// Stand-in for Xam.Plugin.SimpleAudioPlayer, which the package registry here does not serve.
// The audio device is not rebuilt: Load keeps the sound, Play reports on the console that it played it.
using System;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Load(Stream audioStream);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new ConsolePlayer();

        class ConsolePlayer : ISimpleAudioPlayer
        {
            byte[] sound;

            public bool Load(Stream audioStream)
            {
                var copy = new MemoryStream();
                audioStream.CopyTo(copy);
                sound = copy.ToArray();
                return true;
            }

            public void Play()
            {
                if (sound != null)
                    Console.WriteLine("Playing sound of " + sound.Length + " bytes");
            }
        }
    }
}
