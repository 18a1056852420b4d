/*
 * Models pending friend requests for data binding. CandidateFriend.Create builds a candidate from
 * a Property record read by numeric keys and resolves the display name through UsersProvider.
 * Every other property raises change notification only on a real change. CandidateFriendCollection
 * wraps the candidates with lookup by uid, and CandidateDataSet exposes that collection with an
 * unread count. CandidateFriendEquality compares candidates by uid for use in LINQ set operations.
 */
using System.Collections.Generic;
using System.Linq;
using prilalix.Common;
using nbiz.provider;

namespace prilalix.Data
{
    public class CandidateFriendEquality : IEqualityComparer<CandidateFriend>
    {
        /// <summary>
        /// Two candidates count as equal when their Uid strings match, whatever their other fields
        /// hold. A null argument throws.
        /// </summary>
        public bool Equals(CandidateFriend x, CandidateFriend y)
        {
            return x.Uid == y.Uid;
        }
        /// <summary>
        /// Hashes the candidate's string form rather than its Uid; Equals then makes the final
        /// decision by Uid.
        /// </summary>
        public int GetHashCode(CandidateFriend obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    public class CandidateFriend : NotificationObject
    {
        /// <summary>
        /// Reads the uid from key 1, the source from 2, the source id from 3, the message from 4,
        /// the read flag from 1001 and the verify word from 1002. Any nonzero byte at 1001, for
        /// example 2, means read. Reason, UserState and UserInfo are not set here.
        /// </summary>
        public static CandidateFriend Create(Property p)
        {
            var uid = p.get_string(1);

            CandidateFriend candidate = new CandidateFriend()
            {
                Uid = uid,
                Name = UsersProvider.GetUserShowname(uid),
                FriendSource = (FriendSource)p.get_uint32(2),
                SourceId = p.get_string(3),
                Msg = p.get_string(4),
                Read = p.get_uint8(1001) != 0,
                VerifyWord = p.get_string(1002)               
            };

            return candidate;
        }

        public string Uid { get; set; }

        private string name_ = default(string);
        public string Name
        {
            get
            {
                return name_;
            }        
            set
            {
                if (name_ == value)
                {
                    return;
                }

                name_ = value;

                RaisePropertyChanged(() => Name);
            }
        }

        private FriendSource friendsource_ = default(FriendSource);
        public FriendSource FriendSource
        {
            get 
            {
                return friendsource_;   
            }       
            set
            {
                if (friendsource_ == value)
                {
                    return;
                }

                friendsource_ = value;

                RaisePropertyChanged(() => FriendSource);
            }
        }
	
         private string sourceid_ = default(string);       
         public string SourceId
         {
             get
             {
                 return sourceid_;
             }
             set
             {
                 if (sourceid_ == value)
                 {
                     return;
                 }

                 sourceid_ = value;

                 RaisePropertyChanged(() => SourceId);
             }
         }

        private string msg_ = default(string);
        public string Msg
        {
            get
            {
                return msg_;
            }
            set
            {
                if (msg_ == value)
                {
                    return;
                }

                msg_ = value;

                RaisePropertyChanged(() => Msg);
            }
        }

        private bool read_ = default(bool);
        public bool Read
        {
            get
            {
                return read_;
            }
            set
            {
                if (read_ == value)
                {
                    return;
                }

                read_ = value;

                RaisePropertyChanged(() => Read);
            }
        }

        private string verifyword_ = default(string);
        /// <summary>
        /// Backed by reason_, which is declared further down. The verifyword_ field above belongs
        /// to VerifyWord.
        /// </summary>
        public string Reason
        {
            get
            {
                return reason_;
            }

            set
            {
                if (reason_ == value)
                {
                    return;
                }

                reason_ = value;

                RaisePropertyChanged(() => Reason);
            }
        }

        public string VerifyWord
        {
            get
            {
                return verifyword_;
            }

            set
            {
                if (verifyword_ == value)
                {
                    return;
                }

                verifyword_ = value;

                RaisePropertyChanged(() => VerifyWord);
            }
        }

        private UserState userstate_ = default(UserState);
        public UserState UserState
        {
            get
            {
                return userstate_;
            }            
            set
            {
                if (userstate_ == value)
                {
                    return;
                }

                userstate_ = value;

                RaisePropertyChanged(() => UserState);
            }
        }



		private string reason_ = default(string);

        private UserInfo userinfo_;
        /// <summary>
        /// Compared by reference, so assigning a different object with the same content still
        /// raises notification.
        /// </summary>
        public UserInfo UserInfo
        {
            get
            {
                return userinfo_;
            }
            set
            {
                if (userinfo_ == value)
                {
                    return;
                }

                userinfo_ = value;

                RaisePropertyChanged(() => UserInfo);
            }
        }
    }

    public class CandidateFriendCollection : System.Collections.ObjectModel.ObservableCollection<CandidateFriend>
    {
        /// <summary>
        /// The base constructor copies the items, so later changes to the passed list don't reach
        /// this collection.
        /// </summary>
        public CandidateFriendCollection(IList<CandidateFriend> candidates)
            : base(candidates)
        {
        }

        /// <summary>
        /// A linear scan that returns the first candidate with a matching uid, or null when none
        /// matches.
        /// </summary>
        public CandidateFriend this[string uid]
        {
            get
            {
                return this.FirstOrDefault(c => c.Uid == uid);
            }
        }
    }

	public class CandidateDataSet : NotificationObject, IClearable
    {
        private CandidateFriendCollection candidates_ = default(CandidateFriendCollection);
        public CandidateFriendCollection Candidates
        {
            get
            {
                return candidates_;
            }
            set
            {
                if (candidates_ == value)
                {
                    return;
                }

                candidates_ = value;

                RaisePropertyChanged(() => Candidates);
            }
        }

        /// <summary>
        /// Set from outside; nothing here derives it from the candidates' Read flags.
        /// </summary>
        private uint unread_candidate_ = default(uint);
        public uint UnreadCandidate
        {
            get
            {
                return unread_candidate_;
            }
            set  
            {
                if (unread_candidate_ == value)
                {
                    return;
                }

                unread_candidate_ = value;

                RaisePropertyChanged(() => UnreadCandidate);
            }
        }

        /// <summary>
        /// Bound consumers must handle a null Candidates afterwards. UnreadCandidate keeps its
        /// value.
        /// </summary>
        public void Clear()
        {
            Candidates = null;
        }
    }
}
