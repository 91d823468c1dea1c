namespace EasyCSR.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images and the icon of Resources.resx. The art is missing, so each is a blank
    /// placeholder.
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("EasyCSR.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Asterrisk
        {
            get { return (Bitmap)resourceMan.GetObject("Asterrisk"); }
        }

        internal static Bitmap Error
        {
            get { return (Bitmap)resourceMan.GetObject("Error"); }
        }

        internal static Bitmap Exclamation
        {
            get { return (Bitmap)resourceMan.GetObject("Exclamation"); }
        }

        internal static Bitmap Hand
        {
            get { return (Bitmap)resourceMan.GetObject("Hand"); }
        }

        internal static Bitmap Information
        {
            get { return (Bitmap)resourceMan.GetObject("Information"); }
        }

        internal static Bitmap Question
        {
            get { return (Bitmap)resourceMan.GetObject("Question"); }
        }

        internal static Bitmap Stop
        {
            get { return (Bitmap)resourceMan.GetObject("Stop"); }
        }

        internal static Bitmap Warning
        {
            get { return (Bitmap)resourceMan.GetObject("Warning"); }
        }

        internal static Icon Message3
        {
            get { return (Icon)resourceMan.GetObject("Message3"); }
        }
    }
}
