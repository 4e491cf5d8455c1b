/*
 * Exposes item counts from the device media library as display strings, one property per category.
 * All of them read from a single MediaLibrary created along with the object.
 */
using Microsoft.Xna.Framework.Media;

namespace WinPhoneInfo.Classes
{
    public class MediaInfo
    {
        /// <summary>
        /// Shared by all six getters. No count is stored in this class, so each getter reads Count
        /// anew on every call.
        /// </summary>
        MediaLibrary library = new MediaLibrary();

        public string ArtistCount
        {
            get
            {
                // Count is turned into text here so pages can assign it straight to a TextBlock.
                return library.Artists.Count.ToString() ?? "-";
            }

        }
        public string AlbumCount
        {
            get
            {
                return library.Albums.Count.ToString() ?? "-";
            }
        }
        public string GenreCount
        {
            get
            {
                return library.Genres.Count.ToString() ?? "-";
            }
        }
        public string PlaylistCount
        {
            get
            {
                return library.Playlists.Count.ToString() ?? "-";
            }
        }
        public string SongCount
        {
            get
            {
                return library.Songs.Count.ToString() ?? "-";
            }
        }
        public string PictureCount
        {
            get
            {
                return library.Pictures.Count.ToString() ?? "-";
            }
        }
    }
}
