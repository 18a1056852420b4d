using System;
using System.Collections.Generic;
using System.Linq;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// Passes messages from services to the screens listening on a channel: a recipient
    /// registers for a message type and token, and a send reaches the recipients of the target
    /// type given.
    /// </summary>
    public static class MessengerInstance
    {
        private class Registration
        {
            public object Recipient;
            public MessengerToken Token;
            public Type MessageType;
            public Delegate Action;
        }

        private static readonly object sync_ = new object();
        private static readonly List<Registration> registrations_ = new List<Registration>();

        public static void Register<TMessage>(object recipient, MessengerToken token, Action<TMessage> action)
        {
            if (recipient == null || action == null)
                return;
            lock (sync_)
            {
                registrations_.Add(new Registration { Recipient = recipient, Token = token, MessageType = typeof(TMessage), Action = action });
            }
        }

        public static void Unregister(object recipient)
        {
            lock (sync_)
            {
                registrations_.RemoveAll(r => r.Recipient == recipient);
            }
        }

        /// <summary>
        /// Delivers message to every recipient of type TTarget registered for TMessage on token.
        /// </summary>
        public static void Send<TMessage, TTarget>(TMessage message, MessengerToken token)
        {
            List<Registration> targets;
            lock (sync_)
            {
                targets = registrations_.Where(r => r.Token == token && r.MessageType == typeof(TMessage) && r.Recipient is TTarget).ToList();
            }
            foreach (var r in targets)
            {
                ((Action<TMessage>)r.Action)(message);
            }
        }
    }
}
