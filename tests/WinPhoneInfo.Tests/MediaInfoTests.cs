/*
 * Tests that MediaInfo reports the library's count of each kind of item as text. The items are
 * added through the shared MediaLibrary collections.
 */
using Microsoft.Xna.Framework.Media;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class MediaInfoTests
    {
        [Fact]
        public void CountsEachKindInTheLibrary()
        {
            // MediaLibrary's collections are static, so the MediaInfo created below sees the items
            // added through this object. Genres are left empty to check that a zero count reads as
            // "0".
            MediaLibrary library = new MediaLibrary();
            library.Artists.Add("Artist");
            library.Albums.Add("First album");
            library.Albums.Add("Second album");
            library.Playlists.Add("Road");
            library.Songs.Add("One");
            library.Songs.Add("Two");
            library.Songs.Add("Three");
            library.Pictures.Add("Beach.jpg");
            library.Pictures.Add("Hill.jpg");
            library.Pictures.Add("Lake.jpg");
            library.Pictures.Add("Town.jpg");

            MediaInfo mediaInfo = new MediaInfo();

            Assert.Equal("1", mediaInfo.ArtistCount);
            Assert.Equal("2", mediaInfo.AlbumCount);
            Assert.Equal("0", mediaInfo.GenreCount);
            Assert.Equal("1", mediaInfo.PlaylistCount);
            Assert.Equal("3", mediaInfo.SongCount);
            Assert.Equal("4", mediaInfo.PictureCount);
        }
    }
}
