/*
 * Console entry point whose Main receives the arguments and does nothing.
 */
using System.Drawing.Imaging;

namespace ZXingTest
{
    class Program
    {
        static void Main(string[] args)
        {

        }
    }
}
