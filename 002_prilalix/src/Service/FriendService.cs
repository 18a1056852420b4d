/*
 * Event argument types for friend-related results: a lookup result with error and type codes plus
 * the found user's Sid, Mobile and Nick, an add result with an error code and Idn, and a notice
 * carrying Idn and whether the current side raised the event. Every property is set once in its
 * constructor and has a private setter, so handlers cannot change the values.
 */
using System;
using prilalix.Da;
using nbiz.provider;
using prilalix.Resources;
using prilalix.Common.Utilities;

namespace prilalix.Service
{
    /// <summary>
    /// FindUserEventArgs
    /// </summary>
    public class FindUserEventArgs : EventArgs
    {
        public FindUserEventArgs(uint error, uint type, string sid, string mobile, string nick)
        {
            this.Error = error;
            this.Type = type;
            this.Sid = sid;
            this.Mobile = mobile;
            this.Nick = nick;
        }
        public uint Error { get; private set; }
        public uint Type { get; private set; }        
        public string Sid { get; private set; }        
        public string Mobile { get; private set; }
        public string Nick { get; private set; }
    }

    /// <summary>
    /// AddFriendEventArgs
    /// </summary>
    public class AddFriendEventArgs : EventArgs
    {
        public AddFriendEventArgs(uint error, string idn)
        {
            this.Error = error;
            this.Idn = idn;
        }

        public uint Error { get; private set; }
        public string Idn { get; private set; }
    }

    /// <summary>
    /// UpdateFriendEventArgs
    /// </summary>
    public class UpdateFriendEventArgs : AddFriendEventArgs
    {
        /// <summary>
        /// Adds no members; it reuses the add-result shape so that update results can be told apart
        /// from add results by type alone.
        /// </summary>
        public UpdateFriendEventArgs(uint error, string idn) : base(error, idn) { }        
    }

    /// <summary>
    /// BeAddFriendEventArgs
    /// </summary>
    public class BeAddFriendEventArgs:EventArgs
    {
        public BeAddFriendEventArgs(bool is_me_raise_event, string idn)
        {
            IsMeRasieEvent = is_me_raise_event;
            Idn = idn;
        }

        public bool IsMeRasieEvent { get; private set; }
        public string Idn { get; private set; }
    }
}
