namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// Identifiers of the built-in profiles; the custom profiles take 3..8.
    /// </summary>
    public static class ProfileIndices
    {
        public const int Movie = 0;
        public const int Music = 1;
        public const int Game = 2;
    }
}
