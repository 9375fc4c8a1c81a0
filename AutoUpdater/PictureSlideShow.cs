/*
 * Steps a PictureBox through numbered slideshow images, keeping the position in static fields so
 * every instance shares one counter.
 */
using System.Windows.Forms;

namespace AutoUpdater
{
    public class PictureSlideShow
    {
        public static int imageNumber = 1;

        public static int MaxImages { get; set; } = 0;

        public static string _slideshowPictureURL;

        public static string SlideshowPictureURL
        {
            get { return _slideshowPictureURL; }
            set { _slideshowPictureURL = value; }
        }

        public void loadNextImage(PictureBox imgPicture)
        {
            // The wrap is an equality test: with MaxImages 3, calls load image1 to image3, then
            // the counter reaches 4 and resets to 1.
            if (imageNumber == (MaxImages + 1)) imageNumber = 1;

            imgPicture.ImageLocation = string.Format("{0}image{1}.png",URL.SlideshowImage(),imageNumber);
            SlideshowPictureURL = URL.SlideshowURL(imageNumber);

            imageNumber++;
        }
    }
}
