using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
	/// <summary>
	/// Enumeration of database types
	/// </summary>
	public enum DatabaseType
	{
		/// <summary>
		/// No database
		/// </summary>
		None,
		/// <summary>
		/// Microsoft SQL CE database
		/// </summary>
		SQLCE,
		/// <summary>
		/// Microsoft SQL Server database
		/// </summary>
		MSSQL,
		/// <summary>
		/// Firebird database (no implementation: opens nothing)
		/// </summary>
		FirebirdClassic,
		SQLServerCE = SQLCE,
		SQLServer = MSSQL,
		eSQLCE = SQLCE,
		eSQLServer = MSSQL
	}

	/// <summary>
	/// Database services
	/// </summary>
	public interface IDatabaseServices
	{
		#region Generic Database Functions
		/// <summary>
		/// Gets number of current version database
		/// </summary>
		int Version { get; }

		/// <summary>
		/// Gets the connection string to the database
		/// </summary>
		string ConnectionString { get; }

		/// <summary>
		/// Gets name of database
		/// </summary>
		string DatabaseName { get; }

		/// <summary>
		/// Creates a new database
		/// </summary>
		/// <param name="connectionString">Connection string</param>
		/// <param name="database">Database name</param>
		/// <param name="collation">Language of database</param>		
		void CreateDatabase(string connectionString, string database, string collation);

		/// <summary>
		/// Executes a SQL query stored in array of strings
		/// </summary>
		/// <param name="script">SQL script</param>
		void ExecuteScript(string[] script);

		/// <summary>
		/// Opens server connection
		/// </summary>
		void Open();

		/// <summary>
		/// Closes server connection
		/// </summary>
		void Close();

		/// <summary>
		/// Gets short information about database and database type
		/// </summary>
		/// <returns></returns>
		string GetDatabaseInfo();

		/// <summary>
		/// Gets number of cards
		/// </summary>
		/// <param name="person">Person</param>
		/// <returns></returns>
		int GetCardsCount(Person person);

		/// <summary>
		/// Gets number of photos
		/// </summary>
		/// <param name="person">Person</param>
		/// <returns></returns>
		int GetPhotosCount(Person person);

		/// <summary>
		/// Executes SQL query
		/// </summary>
		/// <remarks>
		/// This function is very insecure. Use only for demo version.
		/// </remarks>
		/// <param name="query">Query</param>
		/// <returns></returns>
		List<object> ExecuteQuery(string query);

		/// <summary>
		/// Gets array of title 1 types
		/// </summary>
		/// <returns></returns>
		string[] GetTitle1Types();

		/// <summary>
		/// Gets array of title 2 types
		/// </summary>
		/// <returns></returns>
		string[] GetTitle2Types();

		/// <summary>
		/// Gets array of building types
		/// </summary>
		/// <returns></returns>
		string[] GetBuildingTypes();

		/// <summary>
		/// Gets array of entrance types
		/// </summary>
		/// <returns></returns>
		string[] GetEntranceTypes();

		/// <summary>
		/// Gets array of flat types
		/// </summary>
		/// <returns></returns>
		string[] GetFlatTypes();

		/// <summary>
		/// Gets user database password (SHA1 hashed)
		/// </summary>
		/// <returns></returns>
		string GetUserPassword();

		/// <summary>
		/// Gets master database password (SHA1 hashed)
		/// </summary>
		/// <returns></returns>
		string GetMasterPassword();

		/// <summary>
		/// Sets user password (hashes with SHA1).
		/// </summary>
		/// <param name="value">New password</param>
		void SetUserPassword(string value);

		/// <summary>
		/// Sets master password (hashes with SHA1).
		/// </summary>
		/// <param name="value">New password</param>
		void SetMasterPassword(string value);
		#endregion

		#region Get Functions
		/// <summary>
		/// Gets all areas
		/// </summary>
		/// <returns></returns>
		List<Area> GetAreas();

		/// <summary>
		/// Gets some of all areas
		/// </summary>
		/// <param name="area">Parent area to limit</param>
		/// <returns></returns>
		List<Area> GetAreas(Area area);

		/// <summary>
		/// Gets all persons
		/// </summary>
		/// <returns></returns>
		List<Person> GetPersons();
		
		/// <summary>
		/// Gets all schedules
		/// </summary>
		/// <returns></returns>
		List<Schedule> GetSchedules();
		
		/// <summary>
		/// Gets all modules
		/// </summary>
		/// <returns></returns>
		List<Module> GetModules();

		/// <summary>
		/// Gets all modules relating to the area
		/// </summary>
		/// <param name="area">Area</param>
		/// <returns></returns>
		List<Module> GetModules(Area area);

		/// <summary>
		/// Gets all lines
		/// </summary>
		/// <returns></returns>
		List<Line> GetLines();
		
		/// <summary>
		/// Gets all holidays
		/// </summary>
		/// <returns></returns>
		List<Holiday> GetHolidays();

		/// <summary>
		/// Gets all event descriptions relating to the module
		/// </summary>
		/// <param name="module">Module</param>
		/// <returns></returns>
		EventDescription[] GetEventDescriptions(Module module);

		/// <summary>
		/// Gets all cards
		/// </summary>
		/// <returns></returns>
		List<Card> GetCards();

		/// <summary>
		/// Gets all non-deleted cards relating to the person
		/// </summary>
		/// <param name="person">Person</param>
		/// <returns></returns>
		List<Card> GetCards(Person person);
		
		/// <summary>
		/// Gets a list of Ids of areas assigned to the person
		/// </summary>
		/// <param name="person">Person</param>
		/// <returns></returns>
		List<int> GetAssignedAreaIdList(Person person);

		/// <summary>
		/// Gets a list of Ids of persons assigned to the area
		/// </summary>
		/// <param name="area">Area</param>
		/// <returns></returns>
		List<int> GetPersonIdList(Area area);
		
		/// <summary>
		/// Gets a list of access rights relating to the person
		/// </summary>
		/// <param name="person">Person</param>
		/// <returns></returns>
		List<Access> GetAccess(Person person);
		
		/// <summary>
		/// Gets upload card items
		/// </summary>
		/// <returns></returns>
		List<UploadCardItem> GetUploadCardItems();

		/// <summary>
		/// Gets upload card items relating to the module only
		/// </summary>
		/// <param name="module">Module</param>
		/// <returns></returns>
		List<UploadCardItem> GetUploadCardItems(Module module);

		/// <summary>
		/// Gets card by code
		/// </summary>
		/// <param name="code">Code of card</param>
		/// <returns></returns>
		Card FindCard(CardCode code);
		
		/// <summary>
		/// Gets events using paging
		/// </summary>
		/// <param name="pageSize">Number of page size</param>
		/// <param name="firstDay">First day of events</param>
		/// <param name="lastDay">Last day of events</param>
		/// <param name="criteria">Filter by field</param>
		/// <returns></returns>
		List<List<Event>> GetEvents(int pageSize, DateTime firstDay, DateTime lastDay, object criteria);

		/// <summary>
		/// Gets events in selected month
		/// </summary>
		/// <param name="year">Year of month</param>
		/// <param name="month">Month</param>
		/// <returns></returns>
		List<Event> GetEvents(int year, int month);

		/// <summary>
		/// Gets statistics data
		/// </summary>
		/// <returns></returns>
		List<ArchiveStatistic> GetStatistics();

		/// <summary>
		/// Gets database variable
		/// </summary>
		/// <param name="name">Case-sensitive name of variable</param>
		/// <returns></returns>
		DatabaseVariable GetDatabaseVariable(string name);

		/// <summary>
		/// Gets presence in the time between two dates
		/// </summary>
		/// <param name="firstDay">First day of period</param>
		/// <param name="lastDay">Last date of period</param>
		/// <param name="person">Person, -1 for all persons</param>
		/// <returns></returns>
		List<Presence> GetPresence(DateTime firstDay, DateTime lastDay, Person person);

		/// <summary>
		/// Gets ids of schedules used for module behaviour definition
		/// </summary>
		/// <returns></returns>
		List<int> GetSchedulesUsedForModuleBehaviourDefinition();

		/// <summary>
		/// Gets all cameras
		/// </summary>
		/// <returns></returns>
		List<Camera> GetCameras();

		/// <summary>
		/// Gets all camera's rules relating to the module
		/// </summary>
		/// <param name="module">Module</param>
		/// <returns></returns>
		List<CameraRule> GetRules(Module module);

		/// <summary>
		/// Gets all camera's rules relating to the camera
		/// </summary>
		/// <param name="camera">Camera</param>
		/// <returns></returns>
		List<CameraRule> GetRules(Camera camera);

		/// <summary>
		/// Gets all camera's rules relating to the module
		/// </summary>
		/// <param name="idModule">Id module</param>
		/// <returns></returns>
		List<CameraRule> GetRules(int idModule);

		/// <summary>
		/// Gets all images of the event
		/// </summary>
		/// <param name="ev">Event</param>
		/// <returns></returns>
		List<CameraEventArgs> GetImages(Event ev);

		/// <summary>
		/// Gets a list of ID of images for given event
		/// </summary>
		/// <param name="eventId">Event id</param>
		/// <returns></returns>
		List<Int64> GetImageIdList(Int64 eventId);

		/// <summary>
		/// Gets a list of IDs of photos of a particular person
		/// </summary>
		/// <param name="idPerson">Person id</param>
		/// <returns></returns>
		List<int> GetPhotoIdList(int idPerson);

		/// <summary>
		/// Gets a list of Photo objects for given Person
		/// </summary>
		/// <param name="person">Person</param>
		/// <param name="containDeleted">Include deleted photos</param>
		/// <returns></returns>
		List<Photo> GetPhotos(Person person, bool containDeleted);

		/// <summary>
		/// Gets event description by event code and module type
		/// </summary>
		/// <param name="idModule">Id of module</param>
		/// <param name="eventCode">Custom state</param>		
		/// <returns></returns>
		EventDescription GetEventDescription(int idModule, int eventCode);		

		/// <summary>
		/// Gets all deleted persons
		/// </summary>
		/// <returns>List of persons</returns>
		List<Person> GetDeletedPersons();
		#endregion

		#region Save Functions
		/// <summary>
		/// Save inserts when the object's Id is 0 and otherwise updates. For the camera types, the
		/// photo and the image matching, a successful save clears Changed.
		/// </summary>
		void Save(Area area);
		void Save(Person person);
		void Save(Schedule schedule);
		void Save(Module module);
		void Save(Line line);
		void Save(EventDescription eventDescription);
		/// <summary>
		/// Implementations decide whether the whole list is saved in one batch or item by item.
		/// </summary>
		void Save(List<EventDescription> eventDescriptions);
		void Save(Holiday holiday);
		void Save(Card card);
		void Save(Access access);
		void Save(Event ev);
		void Save(DatabaseVariable databaseVariable);
		void Save(Presence presence);
		void Save(Camera camera);
		void Save(CameraRule rule);
		/// <summary>
		/// Always inserts a new snapshot and stores the new key in ImageId.
		/// </summary>
		void Save(CameraEventArgs cameraEventArgs);
		/// <summary>
		/// Does nothing on database versions 11 and lower.
		/// </summary>
		void Save(Photo photo);
		/// <summary>
		/// Does nothing on database versions 11 and lower; a Result of 0 and a MinValue result time
		/// are stored as NULL.
		/// </summary>
		void Save(ImageMatching imageMatching);

		/// <summary>
		/// Saves software build number and MAC address
		/// </summary>
		/// <param name="module">Module</param>
		void SaveModuleInfo(Module module);

		/// <summary>
		/// Saves relation between person and area
		/// </summary>
		/// <param name="area">Area</param>
		/// <param name="person">Person</param>
		void SaveRelation(Area area, Person person);

		/// <summary>
		/// Deletes relation between person and area
		/// </summary>
		/// <param name="area">Area</param>
		/// <param name="person">Person</param>
		void DeleteRelation(Area area, Person person);
		#endregion

		#region Loading
		/// <summary>
		/// Loads properties of area to be able to call DeteleArea(Area area) on it
		/// </summary>
		/// <param name="area">Area to load parent (to parameter)</param>
		void Load(Area area);

		/// <summary>
		/// Loads properties of module to be able to save it
		/// </summary>
		/// <param name="module">Module</param>
		void Load(Module module);

		/// <summary>
		/// Loads event data id from temporary event
		/// </summary>
		/// <param name="ev">Temporary event, "provide access" or "deny access"</param>
		void Load(Event ev);

		/// <summary>
		/// Gets person by person id
		/// </summary>
		/// <param name="id">Id of person in database</param>
		/// <returns></returns>
		Person GetPerson(int id);
		#endregion

		#region Delete

		/// <summary>
		/// Deletes area by setting Flags to deleted
		/// </summary>
		/// <param name="area">Area</param>
		void Delete(Area area);

		/// <summary>
		/// Deletes schedule by setting Flags to deleted
		/// </summary>
		/// <param name="schedule">Schedule</param>
		void Delete(Schedule schedule);

		/// <summary>
		/// Deletes holiday by setting Flags to deleted
		/// </summary>
		/// <param name="holiday">Holiday</param>
		void Delete(Holiday holiday);

		/// <summary>
		/// Deletes person by setting Flags to deleted
		/// </summary>
		/// <param name="person">Person</param>
		void Delete(Person person);

		/// <summary>
		/// Deletes access by setting Flags to deleted
		/// </summary>
		/// <param name="access">Access</param>
		void Delete(Access access);

		/// <summary>
		/// Deletes module by setting Flags to deleted
		/// </summary>
		/// <param name="module">Module</param>
		void Delete(Module module);

		/// <summary>
		/// Deletes line by setting Flags to deleted
		/// </summary>
		/// <param name="line">Line</param>
		void Delete(Line line);

		/// <summary>
		/// Deletes camera by setting Flags to deleted
		/// </summary>
		/// <param name="camera">Camera</param>
		void Delete(Camera camera);

		/// <summary>
		/// Deletes photo by setting Flags to deleted
		/// </summary>
		/// <param name="photo">Photo</param>
		void Delete(Photo photo);

		/// <summary>
		/// Deletes events in selected month
		/// </summary>
		/// <param name="year">Year of month</param>
		/// <param name="month">Month</param>
		/// <param name="commandTimeout">Command timeout in seconds</param>
		void DeleteEvents(int year, int month, int commandTimeout);

		/// <summary>
		/// Deletes all the rights for a particular person
		/// </summary>
		/// <param name="person">Person</param>
		void DeleteAllAccessRights(Person person);

		#endregion

		#region Export functions		
		/// <summary>
		/// Exports data
		/// </summary>
		/// <param name="idPerson">Person id</param>
		/// <param name="footprint">Disk information and the rest of parameters</param>
		/// <param name="folderPath">Root path</param>
		void Export(int idPerson, Footprint footprint, string folderPath);
		#endregion		

		/// <summary>
		/// Anonymize person
		/// </summary>
		/// <param name="person">Person</param>
		void Anonymize(Person person);
	}
}
