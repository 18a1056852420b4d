/*
 * Argument classes for service events: an authentication error code, a kick-out reason, the result
 * of kicking out another client with its session ID, and a bind result with an error code and a
 * URL. Each takes its values in the constructor and exposes them through properties with private
 * setters.
 */
using System;

namespace prilalix.Service
{
    public class AuthEventArgs : EventArgs
    {
        public AuthEventArgs(int error)
        {
            Error = error;
        }

        public int Error
        {
            get;
            private set;
        }
    }

    public class KickoutEventArgs : EventArgs
    {
        public KickoutEventArgs(nbiz.provider.KickReason reason)
        {
            KickReason = reason;
        }

        public nbiz.provider.KickReason KickReason
        {
            get;
            private set;
        }
    }

    public class KickoutOtherClientEventArgs : EventArgs
    {
        /// <summary>
        /// Error is unsigned here, unlike the int Error of AuthEventArgs and BindDimenEventArgs.
        /// </summary>
        public KickoutOtherClientEventArgs(uint error, string session_id)
        {
            Error = error;
            SessionId = session_id;
        }

        public uint Error
        {
            get;
            private set;
        }

        public string SessionId
        {
            get;
            private set;
        }
    }

    public class BindDimenEventArgs : EventArgs
    {
        public BindDimenEventArgs(int error, string dimen_url)
        {
            Error = error;
            DimenUrl = dimen_url;
        }

        public int Error
        {
            get;
            private set;
        }

        public string DimenUrl
        {
            get;
            private set;
        }
    }
}
