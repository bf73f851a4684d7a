namespace PokedexMobile.Interfaces
{
    /// <summary>
    /// Platform service that reads a text aloud.
    /// </summary>
    public interface ITextToSpeech
    {
        void Speak(string text);
    }
}
