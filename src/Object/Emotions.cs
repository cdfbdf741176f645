/*
 * Pairs a bitmap image with a string code; both are settable.
 */
using System.Windows.Media.Imaging;

namespace DORBEZO.Object
{
    public class Emotions
    {
        public BitmapImage Image { get; set; }
        public string Code { get; set; }
    }
}
