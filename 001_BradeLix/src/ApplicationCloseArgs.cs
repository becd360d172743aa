/*
 * Event data carrying a single MenuItems value, stored by the constructor in a public field.
 */
using System;

namespace BradeLix
{
    public class ApplicationCloseArgs : EventArgs
    {
        public MenuItems SenderMenuItem;

        public ApplicationCloseArgs(MenuItems senderMenuItem)
        {
            SenderMenuItem = senderMenuItem;
        }
    }
}
