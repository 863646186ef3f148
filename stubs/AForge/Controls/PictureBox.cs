// Stand-in for the webcam library's picture box control; the designer uses it as a plain picture box.
namespace AForge.Controls
{
    public class PictureBox : System.Windows.Forms.PictureBox
    {
    }
}
