// Stand-in for the phone's Microsoft.Xna.Framework.Media.MediaLibrary, so that src/Classes builds
// and runs off the phone. Like the phone's library it is shared by every MediaLibrary object; it
// holds the items a caller adds, and is empty by default.
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class MediaLibrary
    {
        private static readonly MediaCollection _artists = new MediaCollection();
        private static readonly MediaCollection _albums = new MediaCollection();
        private static readonly MediaCollection _genres = new MediaCollection();
        private static readonly MediaCollection _playlists = new MediaCollection();
        private static readonly MediaCollection _songs = new MediaCollection();
        private static readonly MediaCollection _pictures = new MediaCollection();

        public MediaCollection Artists { get { return _artists; } }

        public MediaCollection Albums { get { return _albums; } }

        public MediaCollection Genres { get { return _genres; } }

        public MediaCollection Playlists { get { return _playlists; } }

        public MediaCollection Songs { get { return _songs; } }

        public MediaCollection Pictures { get { return _pictures; } }
    }

    /// <summary>
    /// The items of one kind in the library, by name.
    /// </summary>
    public sealed class MediaCollection
    {
        private readonly List<string> _names = new List<string>();

        public int Count { get { return _names.Count; } }

        public void Add(string name)
        {
            _names.Add(name);
        }
    }
}
