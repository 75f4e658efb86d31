/*
 * Keeps the whole in-memory state for one reader: lists of schedules, users and holidays, plus its
 * connection and device settings. Changed and SetChanged combine its own flag with those of the
 * list items and the connection. SaveToXml writes Users, Schedules and Holidays containers,
 * followed by the connection and device elements. LoadFromXml picks children by element name and
 * appends what it reads.
 */
namespace JalvoNix.Reader.Data
{
	using System.Collections.Generic;
	using JalvoNix.Reader.Interfaces;
	using JalvoNix.Reader.Data;
	using System.Xml;
	using System.Security;

	/// <summary>
	/// aggregates a RAM based reader content, connection and device data
	/// </summary>
	public class ReaderData: IChangedInfo , IXmlLoadSave
	{
		/// <summary>
		/// Starts true, so a new or loaded instance reports changed until SetChanged(false).
		/// </summary>
		private bool _changed = true;

		private List<Schedule> _schedules = new List<Schedule>();
		public List<Schedule> Schedules
		{
			get {return _schedules;}
		}

		private List<User> _users = new List<User>();
		public List<User> Users
		{
			get {return _users;}
		}

		private List<Holiday> _holidays = new List<Holiday>();
		public List<Holiday> Holidays
		{
			get {return _holidays;}
		}

		private Connection _connection = new Connection();
		public Connection Connection
		{
			get {return _connection;}
		}

		private Device _device = new Device();
		public Device Device
		{
			get {return _device;}
		}

		
		///<summary>
		///returns true if any member has been changed
		///</summary>
		public bool Changed()
		{

			// Any single changed item is enough, so the scan stops at the first one.
			foreach (Schedule s in _schedules)
			{
				if (s.Changed())
				{
					return true;
				}
			}

			foreach (User u in _users)
			{
				if (u.Changed())
				{
					return true;
				}
			}

			foreach (Holiday h in _holidays)
			{
				if (h.Changed())
				{
					return true;
				}
			}

		   // When the aggregate's own flag is clear, the result rests only on the connection's
		   // flag.
		   if (!_changed)
		   {
			   return _connection.Changed();
		   }

		   return true;

		}

		///<summary>
		///set ChangedFlag to all members
		///</summary>
		public void SetChanged(bool status)
		{
			// Pushes the same status to every list item and to the connection, then sets the
			// aggregate's own flag.
			foreach (Schedule s in _schedules)
			{
				s.SetChanged(status);
			}

			foreach (User u in _users)
			{
				u.SetChanged(status);
			}

			foreach (Holiday h in _holidays)
			{
				h.SetChanged(status);
			}

			_connection.SetChanged(status);

			_changed = status;
		}


		/// <summary>
		/// save a reader parameters into XmlElement
		/// </summary>
		public System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument doc)
		{

			// create element node for the ReaderData class
			XmlElement this_node = doc.CreateElement(this.GetType().Name);
			
			//create Users element
			XmlElement users_node = doc.CreateElement("Users");

			// Each user builds its own element in the same document, so it can be appended here.
			foreach (User u in _users)
			{
				users_node.AppendChild(u.SaveToXml(doc));
			}

			this_node.AppendChild(users_node);


			//create Schedules element
			XmlElement sch_nodes = doc.CreateElement("Schedules");

			foreach (Schedule s in _schedules)
			{
				sch_nodes.AppendChild(s.SaveToXml(doc));
			}

			this_node.AppendChild(sch_nodes);

			//create Holidays element
			XmlElement hol_nodes = doc.CreateElement("Holidays");

			foreach (Holiday h in _holidays)
			{
				hol_nodes.AppendChild(h.SaveToXml(doc));
			}

			this_node.AppendChild(hol_nodes);

			//save connection info
			this_node.AppendChild(_connection.SaveToXml(doc));

			//save device info
			this_node.AppendChild(_device.SaveToXml(doc));

			return this_node;
		}

		/// <summary>
		/// load a  data from XmlNode object
		/// </summary>
		public void LoadFromXml(System.Xml.XmlNode node)
		{

			// get a reader objects corresponding to the Children node list of the specified ReaderData XML node
			foreach (XmlNode child_node in node.ChildNodes)
			{
				// Matching on GetType().Name mirrors the element name that Connection.SaveToXml
				// writes, so saved data reloads. Device elements are matched the same way.
				if (child_node.Name == _connection.GetType().Name)
				{
					_connection.LoadFromXml(child_node);
				}

				if (child_node.Name == _device.GetType().Name)
				{
					_device.LoadFromXml(child_node);
				}

				if (child_node.Name == "Users")
				{
					// Only children named after the User type are read; any other child nodes are
					// skipped.
					foreach (XmlNode u in child_node.ChildNodes)
					{
						if (u.Name == typeof(User).Name)
						{
							User user = User.FromXmlNode(u);
							// Items are appended without clearing the list first. Loading twice
							// into the same instance therefore duplicates every user, schedule and
							// holiday.
							_users.Add(user);
						}
					}
				}

				if (child_node.Name == "Schedules")
				{
					foreach (XmlNode s in child_node.ChildNodes)
					{
						if (s.Name == typeof(Schedule).Name)
						{
							Schedule schedule = Schedule.FromXmlNode(s);
							_schedules.Add(schedule);
						}
					}
				}

				if (child_node.Name == "Holidays")
				{
					foreach (XmlNode h in child_node.ChildNodes)
					{
						if (h.Name == typeof(Holiday).Name)
						{
							Holiday holiday = Holiday.FromXmlNode(h);
							_holidays.Add(holiday);
						}
					}
				}
			}
		}

		///<summary>
		///load a  data from XmlNode object
		///</summary>
		public static ReaderData FromXmlNode(XmlNode node)
		{
			// A fresh instance starts with empty lists, so the loaded items are the only ones. Its
			// own flag and the connection's flag stay true, so Changed() returns true after
			// loading.
			ReaderData readerData = new ReaderData();

			readerData.LoadFromXml(node);

			return readerData;
		}
 
	}
}
