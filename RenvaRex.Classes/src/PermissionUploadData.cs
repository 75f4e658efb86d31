/*
 * Turns the application's lines, readers and users into per-reader upload tables keyed by user
 * uid, and sorts out the users that cannot be uploaded. The constructor does all the work once.
 * The lists and dictionaries exposed afterwards are the live instances, and nothing recomputes
 * them.
 */
namespace RenvaRex.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class PermissionUploadData
    {
		private Dictionary<ulong, List<User>> _duplicateUids = new Dictionary<ulong, List<User>>();
        public Dictionary<ulong, List<User>> DuplicateUids
        {
			get
            {
				return _duplicateUids;
			}
		}

		private List<User> _blockedUsers = new List<User>();
        public List<User> BlockedUsers
        {
			get
            {
				return _blockedUsers;
			}
		}

		private List<User> _usersWithoutUid = new List<User>();
        public List<User> UsersWithoutUid
        {
			get
            {
				return _usersWithoutUid;
			}
		}

        /// <summary>
        /// Holds what one user gets on one reader: schedule index, expiration and pin.
        /// </summary>
        public class PermissionData
        {
			private byte _scheduleIndex;

			private DateTime _permissionExpiration = DateTime.MinValue;

            private ushort _pin;

            public byte ScheduleIndex
            {
				get
                {
					return _scheduleIndex;
				}
				set
                {
					_scheduleIndex = value;
				}
			}

            public DateTime PermissionExpiration
            {
				get
                {
					return _permissionExpiration;
				}
				set
                {
					_permissionExpiration = value;
				}
			}

            public ushort Pin
            {
				get
                {
					return _pin;
				}
				set
                {
					_pin = value;
				}
			}

            public PermissionData(byte scheduleIndex, DateTime permissionExpiration, ushort pin)
            {
				this._scheduleIndex = scheduleIndex;
				this._permissionExpiration = permissionExpiration;
				this._pin = pin;
			}
		}

		/// <summary>
        /// < Reader GUID ID > < User uid64 ID; permission info >
		/// </summary>
        private Dictionary<Guid, Dictionary<ulong, PermissionData>> _uploadData = new Dictionary<Guid, Dictionary<ulong, PermissionData>>();
        public Dictionary<Guid, Dictionary<ulong, PermissionData>> UploadData
        {
			get
            {
				return _uploadData;
			}
		}

		public PermissionUploadData(HiTApplication application)
        {
			foreach(Line L in application.Lines)
            {
				foreach(Reader R in L.Readers)
                {
					// Every reader gets an empty table first, so readers with no permitted users
					// still appear; two readers with the same Id make Add throw.
					_uploadData.Add(R.Id, new Dictionary<ulong, PermissionData>());
				}
			}
            // The sort fixes the order within UsersWithoutUid and within each duplicate list.
            IOrderedEnumerable<User> users = application.Users.OrderBy(item => item.LastName).ThenBy(item => item.FirstName).ThenBy(item => item.Uid).ThenBy(item => item.CardLabel);
            #region " Create users by uid; DuplicateUids, UsersWithoutUid "
			Dictionary<ulong, List<User>> duplicateUids = new Dictionary<ulong, List<User>>();
            foreach (User U in users)
            {
                // Uid 0 means the user has no card id, and the user goes to UsersWithoutUid.
                if(U.Uid > ulong.MinValue)
                {
					if (duplicateUids.ContainsKey(U.Uid))
					{
						duplicateUids[U.Uid].Add(U);
					}
					else
					{
						List<User> userList = new List<User>();
						userList.Add(U);
                        duplicateUids.Add(U.Uid, userList);
					}
				}
				else
                {
					_usersWithoutUid.Add(U);
				}
            }
            #endregion
            #region " Create upload user list by Readers, Schedule, Expiration, Pin "
            foreach(KeyValuePair<ulong, List<User>> keyVal in duplicateUids)
            {
				// A uid held by more than one user is only reported in DuplicateUids, and none of
				// those users are uploaded.
				if(keyVal.Value.Count > 1)
                {
					_duplicateUids.Add(keyVal.Key, keyVal.Value);
				}
				else if(keyVal.Value.Count == 1)
                {
					if(keyVal.Value[0].Allowed)
					{
						foreach(Permission PERM in keyVal.Value[0].Permissions)
						{
							// Permissions for readers not on any line are skipped; two permissions
							// of one user for the same reader make Add throw.
							if(_uploadData.ContainsKey(PERM.Id_Reader))
							{
								// Without UsePermissionExpiration the expiration is sent as
								// DateTime.MinValue.
								_uploadData[PERM.Id_Reader].Add(keyVal.Key, new PermissionData(PERM.ScheduleIndex, (keyVal.Value[0].UsePermissionExpiration ? keyVal.Value[0].PermissionExpiration : DateTime.MinValue), keyVal.Value[0].Pin));
							}
						}
					}
					else
                    {
						// Users that are not Allowed are listed as blocked and get no entries.
						_blockedUsers.Add(keyVal.Value[0]);
					}
				}
			}
            #endregion
        }
    }
}
