/*
 * Reads and writes access-control data in SQL Server through ADO.NET, as part of
 * SQLServerDatabase's implementation of IDatabaseServices. Every method that touches the database
 * creates its own SqlConnection from _connectionString and closes it when its statements are done,
 * so no connection state is shared between calls. Save(Event) resolves the event's card, person
 * and area before inserting it, and may add a presence row. The upload-item queries join area
 * membership, modules, access rules and cards, then fold area and rule flags into one access
 * value. _databaseVersion selects which SQL text is used where columns differ between schema
 * versions.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
  public partial class SQLServerDatabase : IDatabaseServices {

    // **************************************
    //  Metody z rozhraní IDatabaseServices
    // **************************************
    public void Save(Event ev)
    {
      // One connection and one command are reused for every statement in Save, so parameters are
      // cleared before each new CommandText to keep old names such as @KodKarta from staying
      // bound.
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        SqlDataReader reader = null;

        // The Karta lookup runs only when the event carries a card code. IsNull turns missing ids
        // into 0. If no card matches, IdCard and IdPerson keep whatever values the caller set.
        if (!ev.CardCode.IsNull())
        {
          command.CommandText = "select IsNull(IdKarta, 0), IsNull(Id_Osoba, 0) from Karta where Kod = @KodKarta";
          command.Parameters.AddWithValue("@KodKarta", ev.CardCode.ToString());
          reader = command.ExecuteReader();
          if (reader.Read())
          {
            ev.IdCard   = reader.GetInt32(0);
            ev.IdPerson = reader.GetInt32(1);
          }
          reader.Close();
        }

        command.Parameters.Clear();
        command.CommandText = "select IsNull(Id_OblastDo, 0), IsNull(Cfg14, 0), IsNull(Id_OblastOd, 0) from Modul where IdModul = @IdModul";
        command.Parameters.AddWithValue("@IdModul", ev.IdModule);
        reader = command.ExecuteReader();
        if (reader.Read())
        {
          // The source area (Id_OblastOd, ordinal 2) is chosen only when the module's Cfg14 is 5
          // and the key code is 255. Otherwise the destination area (Id_OblastDo, ordinal 0) is
          // used. For example, Cfg14 = 5 with KeyCode = 12 still takes Id_OblastDo. If the module
          // row is missing, IdArea is left unchanged.
          if ((reader.GetInt32(1) == 5) && (ev.KeyCode == 255))
          {
            ev.IdArea = reader.GetInt32(2);
          }
          else
          {
            ev.IdArea = reader.GetInt32(0);
          }
        }
        reader.Close();

        command.Parameters.Clear();
        // The insert and "select @@identity" run as one batch, so ExecuteScalar returns the new
        // event id. SQL Server types @@identity as numeric, which arrives as a boxed decimal;
        // hence the unboxing to decimal before narrowing to long. Priznaky is always written as 0.
        command.CommandText = "insert into Udalost (Id_Modul, Id_Oblast, Id_Osoba, Id_Karta, DatumACas, KodUdalosti, KodKlavesy, KodKarty, Priznaky) values (@Id_Modul, @Id_Oblast, @Id_Osoba, @Id_Karta, @DatumACas, @KodUdalosti, @KodKlavesy, @KodKarty, 0) select @@identity";
        command.Parameters.AddWithValue("@Id_Modul", ev.IdModule);
        // Ids of 0 or less, including the 0 produced by the IsNull lookups above, are stored as
        // NULL instead of 0.
        if (ev.IdArea > 0)
        {
          command.Parameters.AddWithValue("@Id_Oblast", ev.IdArea);
        }
        else
        {
          command.Parameters.AddWithValue("@Id_Oblast", DBNull.Value);
        }
        if (ev.IdPerson > 0)
        {
          command.Parameters.AddWithValue("@Id_Osoba", ev.IdPerson);
        }
        else
        {
          command.Parameters.AddWithValue("@Id_Osoba", DBNull.Value);
        }
        if (ev.IdCard > 0)
        {
          command.Parameters.AddWithValue("@Id_Karta", ev.IdCard);
        }
        else
        {
          command.Parameters.AddWithValue("@Id_Karta", DBNull.Value);
        }
        command.Parameters.AddWithValue("@DatumACas", ev.EventDateTime);
        command.Parameters.AddWithValue("@KodUdalosti", ev.EventCode);
        command.Parameters.AddWithValue("@KodKlavesy", ev.KeyCode);
        // CardCode.IsNull decides between the card's text form and a database NULL, matching the
        // test used for the lookup at the start of Save.
        if (!ev.CardCode.IsNull())
        {
          command.Parameters.AddWithValue("@KodKarty", ev.CardCode.ToString());
        }
        else
        {
          command.Parameters.AddWithValue("@KodKarty", DBNull.Value);
        }
        object result = command.ExecuteScalar();
        ev.Id = (long)(decimal)result;

        // A presence row is considered only for event code 1, and only after both a person and an
        // area have been resolved.
        if ((ev.EventCode == 1) && (ev.IdPerson > 0) && (ev.IdArea > 0))
        {
          command.Parameters.Clear();
          command.CommandText = "select Priznaky from Oblast where IDOblast = @IdOblast";
          command.Parameters.AddWithValue("@IdOblast", ev.IdArea);
          // The Oblast row must exist and have a non-null Priznaky, because the scalar is unboxed
          // directly to int.
          int flags = (int) command.ExecuteScalar();
          // Bit 8 of the area flags controls whether a presence row is written at all. The stored
          // Priznaky keeps only bit 4. Area flags 12 insert with 4, flags 8 insert with 0, and
          // flags 4 insert nothing.
          if ((flags & 8) == 8)
          {
            if ((flags & 4) == 4)
            {
              flags = 4;
            }
            else
            {
              flags = 0;
            }
            command.Parameters.Clear();
            command.CommandText = "insert into Pritomnost (Id_Oblast, Id_Osoba, Id_Udalost, DatumACas, Priznaky) values (@Id_Oblast, @Id_Osoba, @Id_Udalost, @DatumACas, @Priznaky)";
            command.Parameters.AddWithValue("@Id_Oblast", ev.IdArea);
            command.Parameters.AddWithValue("@Id_Osoba", ev.IdPerson);
            command.Parameters.AddWithValue("@Id_Udalost", ev.Id);
            command.Parameters.AddWithValue("@DatumACas", ev.EventDateTime);
            command.Parameters.AddWithValue("@Priznaky", flags);
            command.ExecuteNonQuery();
          }
        }

        connection.Close();
      }
      catch
      {
        throw;
      }
      finally
      {
        // Closing an already closed SqlConnection has no effect, so this second Close only matters
        // when an exception skipped the one inside the try block.
        connection.Close();
      }
    }

    /// <summary>
    /// Removes every Pristup row for this person and module pair. Changed is reset only after the
    /// delete succeeded, so a failed delete leaves the object marked as changed.
    /// </summary>
    public void Delete(Access access)
    {
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        command.CommandText = "delete from Pristup where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
        command.Parameters.AddWithValue("@Id_Osoba", access.IdPerson);
        command.Parameters.AddWithValue("@Id_Modul", access.IdModule);
        command.ExecuteNonQuery();

        connection.Close();
        access.Changed = false;		// Rozsirena metoda Delete o sebeoznacovaci priznak - spolecne pro vsechny systemy
      }
	  catch
      {
        throw;
      }
    }

    /// <summary>
    /// The module row itself is kept. Its access rows are deleted, each camera rule returned by
    /// GetRules gets bit 1 set and is passed to Save(rule), and finally the module gets Priznaky
    /// bit 0x01 with its area and line links cleared. The rules are read and saved between the two
    /// statements on this command, while its connection is open.
    /// </summary>
    public void Delete(Module module)
    {
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();

        command.Parameters.AddWithValue("@Id_Osoba", module.Id);
        command.Parameters.AddWithValue("@Id_Modul", module.Id);
        command.CommandText = "delete from Pristup where Id_Modul = @Id_Modul";
        command.ExecuteNonQuery();

        foreach (CameraRule rule in GetRules(module))
        {
          rule.Flags |= 1;
          Save(rule);
        };

        command.CommandText = "update Modul set Priznaky = Priznaky | 0x01, Id_OblastOd = null, Id_OblastDo = null, Id_Linka = null where IdModul = @Id_Modul";
        command.ExecuteNonQuery();
        connection.Close();
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Deletes the Linka row outright. Rows elsewhere that reference the line are not touched here.
    /// </summary>
    public void Delete(Line line)
    {
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        command.Parameters.AddWithValue("@IdLinka", line.Id);
        command.CommandText = "delete from Linka where IdLinka = @IdLinka";
        command.ExecuteNonQuery();
        connection.Close();
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// count() always returns exactly one row, so a person without cards yields 0, not a missing
    /// value.
    /// </summary>
    public int GetCardsCount(Person person)
    {
      int result               = 0;
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        command.CommandText = "select count(IdKarta) from Karta where Karta.Id_Osoba = @IdOsoba";
        command.Parameters.AddWithValue("@IdOsoba", person.Id);

        object scalar = command.ExecuteScalar();
        if (scalar != null)
        {
          result = (int)scalar;
        }

        connection.Close();
      }
      catch
      {
        throw;
      }

      return result;
    }

    /// <summary>
    /// For database versions 11 and below this returns 0 without opening a connection.
    /// </summary>
    public int GetPhotosCount(Person person)
    {
      int result = 0;

      //V databazi verze 11 a mensich se nevyskytuje sloupec Priznaky v tabulce Fotka
      if(_databaseVersion > 11)
      {
        SqlConnection connection = new SqlConnection(_connectionString);
        SqlCommand command = new SqlCommand();
        command.Connection = connection;

        try
        {
          connection.Open();

          // Only photos whose Priznaky bit 0x01 is clear are counted, the same filter GetPerson
          // applies to its photo count.
          command.CommandText = "select count(IdFotka) from Fotka where Fotka.Id_Osoba = @IdOsoba and (Fotka.Priznaky & 0x01) = 0x00";
          command.Parameters.AddWithValue("@IdOsoba", person.Id);

          object scalar = command.ExecuteScalar();
          if (scalar != null)
          {
            result = (int)scalar;
          }

          connection.Close();
        }
        catch
        {
          throw;
        }
      }

      return result;
    }

    /// <summary>
    /// The query text is executed exactly as given, without parameters. SqlDataAdapter.Fill opens
    /// and closes the connection by itself, and the returned list holds a single DataSet with one
    /// table per result set.
    /// </summary>
    public List<object> ExecuteQuery(String query)
    {
      List<Object> result = new List<Object>();
      try
      {

        using (SqlConnection connection = new SqlConnection(_connectionString))
        {
          SqlCommand command = connection.CreateCommand();
          SqlDataAdapter dataAdapter = new SqlDataAdapter(query, connection);

          DataSet dataSet = new DataSet();
          dataAdapter.Fill(dataSet);

          result.Add(dataSet);

          connection.Close();


        }
      }
      catch
      {
        throw;
      }

      return result;
    }

    /// <summary>
    /// Produces one item per module and card for every person's area membership (OblastOsoba) whose
    /// area is a module's destination area (Id_OblastDo). Rows are kept only where a module and a
    /// card code exist, the person's Priznaky bits 0x01 and 0x02 are clear, and, if the module also
    /// has a source area, the person belongs to that area too. Results are ordered by module, then
    /// card code.
    /// </summary>
    public List<UploadCardItem> GetUploadCardItems()
    {
      List<UploadCardItem> items = new List<UploadCardItem>();
      SqlConnection connection   = new SqlConnection(_connectionString);
      SqlCommand command         = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();

        // Before version 8 the query selects a literal null as ExpiraceOpravneni, so every item
        // gets DateTime.MinValue. Both variants keep the same column order, which matters because
        // the reader below uses ordinals: 3 area plan, 4 area flags, 5 rule plan, 6 rule flags, 7
        // PIN, 8 card, 9 expiration, 10 card flags.
        if (_databaseVersion < 8)
        {
          command.CommandText =
            "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo " +
              "as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo " +
              "as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as " +
              "PIN, K.Kod as Karta, null as ExpiraceOpravneni, K.Priznaky " +
              "as KartaPriznaky from OblastOsoba OO left join Modul M " +
              "on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on " +
              "(OO.Id_Oblast = O.IdOblast) left join Pristup P on " +
              "(M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left " +
              "join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta " +
              "K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on " +
              "(P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on " +
              "(O.Id_Cplan = C2.IdCplan) where M.IdModul is not null and " +
              "K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and " +
              "(Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not " +
              "null) and not (Os.IDOsoba in (select ID_Osoba from " +
              "OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = " +
              "M.ID_OblastOd))) order by M.IdModul, K.Kod";
        }
        else
        {
          command.CommandText =
            "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo " +
              "as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo " +
              "as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as " +
              "PIN, K.Kod as Karta, Os.ExpiraceOpravneni as " +
              "ExpiraceOpravneni, K.Priznaky as KartaPriznaky from " +
              "OblastOsoba OO left join Modul M on " +
              "(OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on " +
              "(OO.Id_Oblast = O.IdOblast) left join Pristup P on " +
              "(M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left " +
              "join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta " +
              "K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on " +
              "(P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on " +
              "(O.Id_Cplan = C2.IdCplan) where M.IdModul is not null and " +
              "K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and " +
              "(Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not " +
              "null) and not (Os.IDOsoba in (select ID_Osoba from " +
              "OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = " +
              "M.ID_OblastOd))) order by M.IdModul, K.Kod";
        }

        SqlDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
          UploadCardItem newItem = new UploadCardItem();
          newItem.IdModule = reader.GetInt32(0);
          newItem.Card = CardCode.Parse(reader.GetString(8));
          newItem.Pin = reader.GetInt32(7);

          // A null expiration becomes DateTime.MinValue. Otherwise only the date part is kept, so
          // an expiration at 14:30 becomes midnight of the same day.
          if (reader.IsDBNull(9))
          {
            newItem.Expiration = DateTime.MinValue;
          }
          else
          {
            newItem.Expiration = reader.GetDateTime(9).Date;
          }
          // CardAlarm reflects bit 2 of the card's Priznaky.
          newItem.CardAlarm = ((reader.GetInt32(10) & 2) == 2);
          // The access value starts at 0. If area flag bit 2 is clear, it becomes the area plan
          // number, or 255 when the area has no plan. A Pristup row for this person and module,
          // detected by non-null rule flags, then overrides that value: rule flags equal to 1 give
          // 0, otherwise the rule's plan number or 255. For example, area plan 3 and no rule gives
          // 3, area flags 2 and no rule gives 0, and rule flags 0 with no rule plan gives 255.
          int access = 0;
          if ((reader.GetInt32(4) & 2) != 2)
          {
            if (reader.IsDBNull(3))
            {
              access = 255;
            }
            else
            {
              access = reader.GetInt32(3);
            }
          }

          if (!reader.IsDBNull(6))
          {
            if (reader.GetInt32(6) == 1)
            {
              access = 0;
            }
            else if (reader.IsDBNull(5))
            {
              access = 255;
            }
            else
            {
              access = reader.GetInt32(5);
            }
          }
          newItem.Access = access;
          items.Add(newItem);
        }
        reader.Close();
        connection.Close();
      }
      catch
      {
        throw;
      }

      return items;
    }

    public List<UploadCardItem> GetUploadCardItems(Module module)
    {
      List<UploadCardItem> items = new List<UploadCardItem>();
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();

        // The parameter is bound before CommandText is chosen. Both SQL variants refer to the same
        // @IdModul.
        command.Parameters.AddWithValue("IdModul", module.Id);
        if (_databaseVersion < 8)
        {
          command.CommandText =
            "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo " +
              "as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo " +
              "as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as " +
              "PIN, K.Kod as Karta, null as ExpiraceOpravneni, K.Priznaky " +
              "as KartaPriznaky from OblastOsoba OO left join Modul M " +
              "on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on " +
              "(OO.Id_Oblast = O.IdOblast) left join Pristup P on " +
              "(M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left " +
              "join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta " +
              "K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on " +
              "(P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on " +
              "(O.Id_Cplan = C2.IdCplan) where M.IdModul = @IdModul and " +
              "K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and " +
              "(Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not " +
              "null) and not (Os.IDOsoba in (select ID_Osoba from " +
              "OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = " +
              "M.ID_OblastOd))) order by M.IdModul, K.Kod";
        }
        else
        {
          command.CommandText =
            "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo " +
              "as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo " +
              "as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as " +
              "PIN, K.Kod as Karta, Os.ExpiraceOpravneni as " +
              "ExpiraceOpravneni, K.Priznaky as KartaPriznaky from " +
              "OblastOsoba OO left join Modul M on " +
              "(OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on " +
              "(OO.Id_Oblast = O.IdOblast) left join Pristup P on " +
              "(M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left " +
              "join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta " +
              "K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on " +
              "(P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on " +
              "(O.Id_Cplan = C2.IdCplan) where M.IdModul = @IdModul and " +
              "K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and " +
              "(Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not " +
              "null) and not (Os.IDOsoba in (select ID_Osoba from " +
              "OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = " +
              "M.ID_OblastOd))) order by M.IdModul, K.Kod";
        }

        SqlDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
          UploadCardItem item = new UploadCardItem();
          item.IdModule = reader.GetInt32(0);
          item.Card = CardCode.Parse(reader.GetString(8));
          item.Pin = reader.GetInt32(7);
          if (reader.IsDBNull(9))
          {
            item.Expiration = DateTime.MinValue;
          }
          else
          {
            item.Expiration = reader.GetDateTime(9).Date;
          }
          item.CardAlarm = ((reader.GetInt32(10) & 2) == 2);
          int access = 0;
          if ((reader.GetInt32(4) & 2) != 2)
          {
            if (reader.IsDBNull(3))
            {
              access = 255;
            }
            else
            {
              access = reader.GetInt32(3);
            }
          }
          if (!reader.IsDBNull(6))
          {
            if (reader.GetInt32(6) == 1)
            {
              access = 0;
            }
            else if (reader.IsDBNull(5))
            {
              access = 255;
            }
            else
            {
              access = reader.GetInt32(5);
            }
          }
          item.Access = access;

          items.Add(item);
        }
        reader.Close();
        connection.Close();
      }
      catch
      {
        throw;
      }

      return items;
    }


    /// <summary>
    /// Fills the event from its Udalost row joined to module, area, person, event description and
    /// card. If no row has this id, ev is left unchanged. Missing joined rows are replaced by
    /// readable placeholders instead of nulls.
    /// </summary>
    public void Load(Event ev)
    {
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        command.CommandText =  "select DatumACas, M.IdModul, M.Nazev, O.IdOblast, O.Nazev, P.IdOsoba, P.Prijmeni + ' ' + P.Jmeno1, U.Id_Karta, U.KodKarty, K.Popis, U.KodUdalosti, D.Popis, D.Priznaky, U.KodKlavesy, U.Ulozen, U.Priznaky, M.HWAdresa from Udalost U left join Modul M on (U.Id_Modul = M.IdModul) left join Oblast O on (U.Id_Oblast = O.IdOblast) left join Osoba P on (U.Id_Osoba = P.IdOsoba) left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti) left join Karta K on (U.Id_Karta = K.IdKarta) where IdUdalost = @IdUdalost";
        command.Parameters.AddWithValue("@IdUdalost", ev.Id);
        SqlDataReader reader = command.ExecuteReader();
        if (reader.Read())
        {
          ev.IdModule = reader.GetInt32(1);
          // The hardware address is set before the module description is built, because the
          // description uses it. If HWAdresa is null, the event's earlier ModuleHWAddress value is
          // used instead.
          if (!reader.IsDBNull(16))
          {
            ev.ModuleHWAddress = reader.GetInt32(16);
          }

          // Without a module name the description is the id in parentheses, for example "(14)".
          // With a name it is the two-digit address, then a dash, then the name: address 7 and
          // name "Vstup" give "07 - Vstup".
          if (reader.IsDBNull(2))
          {
            ev.ModuleDescription = String.Format("({0})", ev.IdModule);
          }
          else
          {
            ev.ModuleDescription = ev.ModuleHWAddress.ToString("00") + " - " + reader.GetString(2);
          }
          if (reader.IsDBNull(3))
          {
            ev.IdArea = 0;
          }
          else
          {
            ev.IdArea = reader.GetInt32(3);
          }
          if (reader.IsDBNull(4))
          {
            ev.AreaDescription = "?";
          }
          else
          {
            ev.AreaDescription = reader.GetString(4);
          }
          if (reader.IsDBNull(5))
          {
            ev.IdPerson = 0;
          }
          else
          {
            ev.IdPerson = reader.GetInt32(5);
          }
          // The name is surname, a space and first name, which is NULL under SQL Server's default
          // null handling if either part is NULL. "-" then means no person was linked to the
          // event, while "?" means a person id exists but no name was found.
          if (reader.IsDBNull(6))
          {
            if (ev.IdPerson == 0)
              ev.PersonDescription = "-";
            else
              ev.PersonDescription = "?";
          }
          else
          {
            ev.PersonDescription = reader.GetString(6);
          }
          ev.EventDateTime = reader.GetDateTime(0);
          ev.EventCode = reader.GetInt32(10);
          if (reader.IsDBNull(11))
          {
            ev.EventDescription = String.Format("({0})", ev.EventCode);
          }
          else
          {
            ev.EventDescription = reader.GetString(11);
          }
          if (reader.IsDBNull(12))
          {
            ev.EventFlags = 0;
          }
          else
          {
            ev.EventFlags = reader.GetInt32(12);
          }
          ev.KeyCode = reader.GetInt32(13);
          if (reader.IsDBNull(7))
          {
            ev.IdCard = 0;
          }
          else
          {
            ev.IdCard = reader.GetInt32(7);
          }
          if (reader.IsDBNull(8))
          {
            ev.CardCode = new CardCode();
          }
          else
          {
            ev.CardCode = CardCode.Parse(reader.GetString(8));
          }
          // The card description is "-" when there is no code, "[code]" when the card has no
          // description, and otherwise the description followed by the bracketed code.
          if (reader.IsDBNull(9))
          {
            if (ev.CardCode.IsNull())
            {
              ev.CardDescription = "-";
            }
            else
            {
              ev.CardDescription = "[" + ev.CardCode.ToString() + "]";
            }
          }
          else
          { 
            ev.CardDescription = reader.GetString(9) + " [" + ev.CardCode.ToString() + "]";
          }
          ev.SavedDateTime = reader.GetDateTime(14);
          ev.Flags = reader.GetInt32(15);
        }
        reader.Close();
        connection.Close();
      }
      catch
      {
        throw;
      }
    }


    /// <summary>
    /// Returns null when no person has this id. The SQL text differs by version: below 8 expiration
    /// is a literal null, from 8 to 11 it is read from Osoba, and from 12 photos are also counted.
    /// </summary>
    public Person GetPerson(int id)
    {
      Person result            = null;
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command       = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        if (_databaseVersion < 8)
        {
          command.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, null as ExpiraceOpravneni from Osoba where IdOsoba = @IdOsoba";
        }
        else if (_databaseVersion < 12)
        {
          command.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, ExpiraceOpravneni as ExpiraceOpravneni from Osoba where IdOsoba = @IdOsoba";
        }
        else
        {
          // The left join keeps people without photos, and count(F.IdFotka) ignores the NULLs the
          // join produces, so such a person gets 0. The group by lists every selected Osoba column
          // so that one row comes back per person.
          command.CommandText = "select O.IdOsoba as IdOsoba, O.TitulPred as TitulPred, O.TitulZa as TitulZa, O.Jmeno1 as Jmeno1, O.Jmeno2 as Jmeno2, O.Prijmeni as Prijmeni, O.Poznamka as Poznamka, O.Budova as Budova, O.Vchod as Vchod, O.Byt as Byt, O.Telefon as Telefon, O.EMail as EMail, O.Priznaky as Priznaky, O.Pin as Pin, O.ExpiraceOpravneni as ExpiraceOpravneni, " +
                                " count(F.IdFotka) as PocetFotografii " + /* verze 12+ */
                                " from Osoba O " +
                                " left join Fotka F on (F.Id_Osoba = O.IdOsoba and (F.Priznaky & 0x01) = 0x00) " +
                                " where O.IdOsoba = @IdOsoba" +
                                " group by O.IdOsoba, O.TitulPred, O.TitulZa, O.Jmeno1, O.Jmeno2, O.Prijmeni, O.Poznamka, O.Budova, O.Vchod, O.Byt, O.Telefon, O.EMail, O.Priznaky, O.Pin, O.ExpiraceOpravneni";
        }
        command.Parameters.AddWithValue("@IdOsoba", id);
        SqlDataReader reader = command.ExecuteReader();
        if (reader.Read())
        {
          DateTime expiration = DateTime.MinValue;
          if (reader["ExpiraceOpravneni"] != DBNull.Value)
          {
            expiration = (DateTime) reader["ExpiraceOpravneni"];
          }
          int photosCount = 0;

          if(_databaseVersion >= 12)
          {
            photosCount = (int)reader["PocetFotografii"];
          }

          // Every text column and Priznaky and Pin must be non-null here, because each is cast
          // directly from the reader. Changed is then cleared so the freshly loaded person does
          // not count as modified.
          result = new Person((int) reader["IdOsoba"], (string) reader["Jmeno1"], (string) reader["Jmeno2"], (string) reader["TitulPred"], (string) reader["TitulZa"], (string) reader["Prijmeni"], (string) reader["Poznamka"], (string) reader["Budova"], (string) reader["Vchod"], (string) reader["Byt"], (string) reader["Telefon"], (string) reader["EMail"], (int) reader["Priznaky"], (int) reader["Pin"], expiration, photosCount);
          result.Changed = false;
        }
        reader.Close();
        
        connection.Close();
      }
      catch
      {
        throw;
      }
      return result;
    }


    /// <summary>
    /// Returns null when no card has this code. If several rows share the code, the loop keeps the
    /// last one read. A card without an owner gets Id_Osoba 0 through IsNull, but Popis must be
    /// non-null for the string cast.
    /// </summary>
    public Card FindCard(CardCode code)
    {
      Card result = null;
      SqlConnection connection = new SqlConnection(_connectionString);
      SqlCommand command = new SqlCommand();
      command.Connection = connection;

      try
      {
        connection.Open();
        command.CommandText = "select IdKarta as IdKarta, IsNull(Id_Osoba, 0) as Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where Kod = @Kod";
        command.Parameters.AddWithValue("@Kod", code.ToString());
        SqlDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
          result = new Card((int)reader["IdKarta"], (int)reader["Id_Osoba"], (string)reader["Kod"], (string)reader["Popis"], (int)reader["Priznaky"]);
          result.Changed = false;
        }
        reader.Close();
        
        connection.Close();
      }
      catch
      {
        throw;
      }

      return result;
    }

  }
}
