using System;

namespace BradeLix
{
    //custom event args class to pass out whether user has selected another menubar item
    public class SelectMenuBarItemArgs : EventArgs
    {
        /// <summary>
        /// Both fields stay writable after construction, so handlers receive the values as last
        /// assigned.
        /// </summary>
        public MenuItems SenderMenuItem;
        public MenuItems SelectedMenuItem;
        public SelectMenuBarItemArgs(MenuItems senderMenuItem, MenuItems selectedMenuItem)
        {
            SenderMenuItem = senderMenuItem;
            SelectedMenuItem = selectedMenuItem;
        }
    }
}
