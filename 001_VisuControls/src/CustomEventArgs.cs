using System;

namespace VisuControls
{
    /// <summary>
    /// Message porté par les évènements AvantStatusEvent / ApresStatusEvent des générateurs.
    /// </summary>
    public class CustomEventArgs : EventArgs
    {
        public CustomEventArgs(string s)
        {
            message = s;
        }
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
