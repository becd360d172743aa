/*
 * Paints a layered frame on a panel's left, right, top and bottom edges at fixed pixel positions,
 * reusing one pen recolored between strokes.
 */
using System.Windows.Forms;
using System.Drawing;
using Npgsql;
namespace BradeLix
{
    public class FormFacility
    {
        
        public void DrawBorder(Panel ContainerPanel)
        {
            Pen myPen = new Pen(Color.SteelBlue, 5);
            Graphics g = ContainerPanel.CreateGraphics();
            g.DrawLine(myPen, 0, 0, 0, 574);

            myPen.Color = Color.DarkSlateBlue;
            myPen.Width = 2;
            // Redraws the same line narrower, so a dark stripe sits inside the wider steel-blue
            // one.
            g.DrawLine(myPen, 0, 0, 0, 574);

            myPen.Color = Color.Black;
            myPen.Width = 1;
            g.DrawLine(myPen, 4, 0, 4, 574);

            myPen.Color = Color.SteelBlue;
            myPen.Width = 4;
            // Right edges at x 796 to 799 and bottom edges at y 570 to 572 assume a panel about
            // 800 by 574 pixels.
            g.DrawLine(myPen, 797, 0, 797, 574);

            myPen.Color = Color.Silver;
            myPen.Width = 1;
            g.DrawLine(myPen, 796, 0, 796, 574);

            myPen.Color = Color.Black;
            myPen.Width = 1;
            g.DrawLine(myPen, 799, 0, 799, 574);

            myPen.Color = Color.White;
            myPen.Width = 1;
            g.DrawLine(myPen, 4, 0, 795, 0);
            //diatas

            myPen.Color = Color.SteelBlue;
            myPen.Width = 4;
            g.DrawLine(myPen, 0, 571, 799, 571);

            myPen.Color = Color.Silver;
            myPen.Width = 1;
            g.DrawLine(myPen, 0, 570, 799, 570);

            myPen.Color = Color.Black;
            myPen.Width = 1;
            g.DrawLine(myPen, 0, 572, 799, 572);
            // Both objects were created here, so this method disposes them.
            myPen.Dispose();
            g.Dispose();
        }

    }
}
