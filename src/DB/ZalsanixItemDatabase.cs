/*
 * Provides the app's local SQLite storage through sqlite-net. The constructor creates a table for
 * each model type if it is missing, and the other methods insert, read, update and delete rows of
 * those types: sessions, code catalogs, receptions, checklists, photos, tanks, inspection data and
 * mounting-inspection data. Every method takes the static locker and opens a new SQLiteConnection
 * to the file named by DatabasePath, disposing it when the call ends, so calls from any thread or
 * instance run one at a time and no connection outlives a call. Most methods catch every
 * exception, log its message and turn it into false, null, 0 or an empty list, so callers learn of
 * failure only through the return value. Batch saves wrap InsertAll in one transaction, while the
 * clean-up methods at the end delete table after table with no transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using System.IO;
using Android.Util;
using Java.Net;
using NavigationDrawer.ReceivingModels;
using NavigationDrawer.Model;
using Microsoft.AppCenter.Crashes;

namespace NavigationDrawer.DB
{
    /// <summary>
    /// Holds no data of its own apart from the computed path, so any number of instances can be
    /// created; all of them share the one static lock and the one database file.
    /// </summary>
    public class ZalsanixItemDatabase
    {
        /// <summary>
        /// Static, so a single lock serializes database access for every instance in the process.
        /// Monitor locks are reentrant, which is what lets CleanDatabaseMountingInspection call
        /// other locking methods while it already holds this one.
        /// </summary>
        static object locker = new object();

        /// <summary>
        /// Recomputed on every access by joining the Personal special folder with a fixed file
        /// name, so each connection opened in this class points at the same file.
        /// </summary>
        string DatabasePath
        {
            get
            {
                var sqliteFilename = "ZalsanixSQLite.db3";
                string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); // Documents folder
                string libraryPath = Path.Combine(documentsPath, sqliteFilename);
                return libraryPath;
            }
        }

        /// <summary>
        /// Running the constructor makes sure the tables exist before the other methods query them.
        /// sqlite-net's CreateTable creates a table only when it does not exist yet, and it adds
        /// any columns a model has gained since then, so an older database file has its schema
        /// extended here instead of being rebuilt.
        /// </summary>
        public ZalsanixItemDatabase()
        {
            lock (locker)
            {
                // A fresh connection per call, disposed at the end of the using block, is the
                // pattern every method follows; nothing is cached between calls.
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    // The CreateTable calls run one after another with no transaction. If one
                    // throws, the tables before it already exist, the ones after it are not
                    // attempted, and the exception is only logged, so construction still finishes
                    // normally.
                    try
                    {
                        connection.CreateTable<Session>();
                        connection.CreateTable<AreaCode>();
                        connection.CreateTable<DamageCode>();
                        connection.CreateTable<TipoTanque>();
                        connection.CreateTable<CapaTanque>();
                        connection.CreateTable<Severidad>();
                        connection.CreateTable<ResultAxesCatalog>();
                        connection.CreateTable<ResultMountingCompletedOrder>();
                        connection.CreateTable<ResultMountingCompletedOrderVehicle>();
                        connection.CreateTable<Tanque>();
                        connection.CreateTable<InspectionCode>();
                        connection.CreateTable<Reception>();
                        connection.CreateTable<CheckListmodel>();
                        connection.CreateTable<FotosModel>();
                        connection.CreateTable<CheckListmodelEdition>();
                        connection.CreateTable<ResultMountingInspectionPoints>();

                        connection.CreateTable<ResultMountingProtection>();
                        connection.CreateTable<MountingInspection>();
                        connection.CreateTable<ProvisionalInspectionModel>();

                        connection.CreateTable<InspectionAccesoriesCtpadModel>();
                        connection.CreateTable<InspectionAccesoriesExternoModel>();
                        connection.CreateTable<InspectionAccesoriesInternoModel>();
                        connection.CreateTable<ResultInspectionCodeImageSqlLite>();
                        connection.CreateTable<ResultInspectionCodeSqlLite>();
                        connection.CreateTable<InspectionRemoveComponentsModel>();

                        connection.CreateTable<InspectionResponseModelSqlLite>();

                        connection.CreateTable<ColorModel>();
                    }
                    catch (Exception ex)
                    {
                        // Besides the logcat entry, the exception is sent to App Center Crashes as
                        // a handled error. Most data methods further down only write to logcat.
                        Crashes.TrackError(ex);
                        Log.Info("CreateDatabase;Database", ex.Message);
                    }
                }

            }
        }

        #region "Session CRUD"

        /// <summary>
        /// Reads every Session row. A failed read yields an empty list, so the caller cannot tell
        /// an error from a table with no sessions.
        /// </summary>
        public List<Session> GetAllSessions()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Session>()).ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetAllSessions;Database", ex.Message);
                        return new List<Session>();
                    }
                }

            }
        }

        /// <summary>
        /// Returns the first Session row with no filter on isActive and no ordering, unlike
        /// GetCurrentLogin. The result is null both when the table is empty and when the read
        /// throws.
        /// </summary>
        public Session GetLogin()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Session>()).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return null;
                    }
                }

            }
        }

        /// <summary>
        /// Inserts one session. Any exception, such as a constraint violation, is logged and
        /// reported as false instead of reaching the caller.
        /// </summary>
        public bool SaveLogin(Session item)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Passing true to InsertAll runs all inserts inside one transaction, so if any row fails
        /// the rows already inserted by this call are rolled back and false is returned. An empty
        /// list inserts nothing and still returns true.
        /// </summary>
        public bool SaveColores(List<ColorModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items,true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveColores;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// An empty table gives an empty list, while a failed read gives null; callers have to
        /// handle both.
        /// </summary>
        public List<ColorModel> GetColores()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<ColorModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetColores;Database", ex.Message);
                        return null;
                    }
                }
            }
        }



        /// <summary>
        /// Single-row overload: a plain Insert of one provisional inspection with no explicit
        /// transaction.
        /// </summary>
        public bool SaveProvisionalInspection(ProvisionalInspectionModel item)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// List overload: the rows are inserted in one transaction, so a failure partway through
        /// leaves none of them stored.
        /// </summary>
        public bool SaveProvisionalInspection(List<ProvisionalInspectionModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items,true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("ProvisionalInspectionModel;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the read fails and an empty list when no provisional inspection is
        /// stored.
        /// </summary>
        public List<ProvisionalInspectionModel> GetProvisionalInspection()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<ProvisionalInspectionModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// Stores the CTPAT accessory checks in one transaction. The external and internal
        /// accessory tables below follow the same pattern, each with a batch save, a full read and
        /// a DeleteAll method near the end of the class.
        /// </summary>
        public bool SaveAccesoriesCTPATchecks(List<InspectionAccesoriesCtpadModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every stored CTPAT check, or null when the read throws.
        /// </summary>
        public List<InspectionAccesoriesCtpadModel> GetAccesoriesCTPATchecks()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<InspectionAccesoriesCtpadModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetAccesoriesCTPATchecks;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Transactional batch insert of the external accessory checks; one failing row undoes the
        /// whole call.
        /// </summary>
        public bool SaveAccesoriesEXTERNOchecks(List<InspectionAccesoriesExternoModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every external accessory check, or null on failure.
        /// </summary>
        public List<InspectionAccesoriesExternoModel> GetAccesoriesEXTERNOchecks()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<InspectionAccesoriesExternoModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetAccesoriesCTPATchecks;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Transactional batch insert of the internal accessory checks; one failing row undoes the
        /// whole call.
        /// </summary>
        public bool SaveAccesoriesINTERNOchecks(List<InspectionAccesoriesInternoModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every internal accessory check, or null on failure.
        /// </summary>
        public List<InspectionAccesoriesInternoModel> GetAccesoriesINTERNOchecks()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<InspectionAccesoriesInternoModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetAccesoriesCTPATchecks;Database", ex.Message);
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// Inserts the list into ResultInspectionCodeSqlLite in one transaction. Rows are later
        /// removed either all at once by DeleteAllInspectionCode or per code string by
        /// DeleteAllInspectionCodeById.
        /// </summary>
        public bool SaveInspectionsCode(List<ResultInspectionCodeSqlLite> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Full read of ResultInspectionCodeSqlLite; null on failure, empty list when nothing is
        /// stored.
        /// </summary>
        public List<ResultInspectionCodeSqlLite> GetInspectionCode()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<ResultInspectionCodeSqlLite>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// Inserts the code images in one transaction. DeleteInspectionCodeImageById removes the
        /// images that share one InspectionCodeId.
        /// </summary>
        public bool SaveInspectionsCodeImage(List<ResultInspectionCodeImageSqlLite> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Full read of the code images; null on failure.
        /// </summary>
        public List<ResultInspectionCodeImageSqlLite> GetInspectionCodeImage()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<ResultInspectionCodeImageSqlLite>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCodeImage;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Batch form: all removed components are inserted in one transaction, whereas
        /// SaveRemovedComponent below inserts a single row without one.
        /// </summary>
        public bool SaveRemovedComponents(List<InspectionRemoveComponentsModel> items)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items, true);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Inserts one removed component and returns false on any exception.
        /// </summary>
        public bool SaveRemovedComponent(InspectionRemoveComponentsModel item)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every removed component with no ORDER BY, so rows come back in the order SQLite
        /// scans the table; null when the read throws.
        /// </summary>
        public List<InspectionRemoveComponentsModel> GetRemovedComponents()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<InspectionRemoveComponentsModel>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCodeImage;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the removed component at this position of GetRemovedComponents' order (the
        /// rows have no key of their own).
        /// </summary>
        public bool DeleteRemovedComponentAt(int position)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // The subquery picks the rowid found at the given zero-based offset in
                        // rowid order and the outer DELETE removes only that row: with rowids 4, 7
                        // and 9, position 0 deletes 4 and position 2 deletes 9. A position at or
                        // past the row count makes the subquery yield NULL, so no row matches,
                        // nothing is deleted and true is still returned.
                        connection.Execute("DELETE FROM InspectionRemoveComponentsModel WHERE rowid = (SELECT rowid FROM InspectionRemoveComponentsModel ORDER BY rowid LIMIT 1 OFFSET ?)", position);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteRemovedComponentAt;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Inserts one edition response into InspectionResponseModelSqlLite; false on any
        /// exception.
        /// </summary>
        public bool SaveInspectionEdition(InspectionResponseModelSqlLite item)
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspectionEdicion;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every edition response; null when the read throws.
        /// </summary>
        public List<InspectionResponseModelSqlLite> GetInspectionEdition()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return connection.Table<InspectionResponseModelSqlLite>().ToList();

                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCodeImage;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the InspectionResponseModelSqlLite table. It returns true even when the table
        /// was already empty, because DeleteAll's row count is not checked.
        /// </summary>
        public bool DeleteAllInspectionEdition()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionResponseModelSqlLite>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionEdition;Database", ex.Message);
                        return false;
                    }
                }

            }
        }

        /// <summary>
        /// Removes every ColorModel row; true even if there were none.
        /// </summary>
        public bool DeleteAllColores()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ColorModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionEdition;Database", ex.Message);
                        return false;
                    }
                }

            }
        }


        /// <summary>
        /// Here the try sits outside the lock, and only two exception types are caught: a null
        /// session throws NullReferenceException at session.ID and gives false, an SQLite error
        /// gives false, and any other exception propagates to the caller.
        /// </summary>
        public bool RemoveCurrentLogin(Session session)
        {
            try
            {
                lock (locker)
                {
                    using (var connection = new SQLiteConnection(DatabasePath))
                    {
                        // Query is used only to execute the DELETE; its empty result is ignored,
                        // and true is returned even when no row had that ID.
                        connection.Query<Session>("DELETE from Session Where ID = ?", session.ID);
                        return true;

                    }
                }
            }
            catch (SQLiteException sqlex)
            {
                Log.Info("SQLiteEx", sqlex.Message);
                return false;
            }
            catch (NullReferenceException nullex)
            {
                Log.Info("SQLiteEx", nullex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes the Session whose primary key equals id. An id that matches nothing deletes no
        /// row and still returns true.
        /// </summary>
        public bool DeleteItem(int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Delete<Session>(id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }

            }
        }

        /// <summary>
        /// Clears every provisional inspection, unlike DeleteProvisionalInspectionId below, which
        /// removes only rows matching both a VIN and an id.
        /// </summary>
        public bool DeleteAllProvisionalInspection()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ProvisionalInspectionModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }

            }
        }

        public bool DeleteProvisionalInspectionId(string vin, int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // sqlite-net turns the predicate into DELETE ... WHERE Vin = ? AND
                        // ProvisionalInspectionId = ?, so both values must match. The count it
                        // returns in r plays no part in the result, so true comes back even when
                        // nothing was deleted.
                        var r = connection.Table<ProvisionalInspectionModel>().Delete(inspeccion => inspeccion.Vin == vin && inspeccion.ProvisionalInspectionId == id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveLogin;Database", ex.Message);
                        return false;
                    }
                }

            }
        }


        /// <summary>
        /// Returns the first session with isActive set, or null if no session is active.
        /// </summary>
        public Session GetCurrentLogin()
        {

            // The lock is taken outside the try, and only SQLiteException and
            // NullReferenceException are caught; any other exception reaches the caller.
            lock (locker)
            {
                try
                {
                    using (var connection = new SQLiteConnection(DatabasePath))
                    {
                        // The predicate is translated into SQL with a limit of one row. If several
                        // sessions have isActive set, which one is returned depends on the table's
                        // scan order.
                        return connection.Table<Session>().FirstOrDefault(x => x.isActive == true);

                    }
                }
                catch (SQLiteException sqlex)
                {
                    Log.Info("SQLiteEx", sqlex.Message);
                    return null;
                }
                catch (NullReferenceException nullex)
                {
                    Log.Info("SQLiteEx", nullex.Message);
                    return null;
                }
            }
        }
        /// <summary>
        /// Marks the given session inactive and writes the whole object back, matched by its
        /// primary key. The flag is set on the caller's instance before Update runs, so that object
        /// stays changed even if the write then fails. A null session throws
        /// NullReferenceException, which is caught and returned as false.
        /// </summary>
        public bool UpdateCurrentLogin(Session session)
        {
            lock (locker)
            {
                try
                {
                    using (var connection = new SQLiteConnection(DatabasePath))
                    {
                        session.isActive = false;
                        // Update's affected-row count is not checked, so a session whose key is
                        // absent from the table still produces true.
                        connection.Update(session);
                        return true;
                    }


                }
                catch (SQLiteException sqlex)
                {
                    Log.Info("SQLiteEx", sqlex.Message);
                    return false;
                }
                catch (NullReferenceException nullex)
                {
                    Log.Info("SQLiteEx", nullex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Removes every session row, not only the active one; compare RemoveCurrentLogin, which
        /// deletes by ID, and UpdateCurrentLogin, which only clears the flag.
        /// </summary>
        public bool DeleteSession()
        {

            lock (locker)
            {

                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.DeleteAll<Session>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("CreateDatabase;Database", ex.Message);
                        return false;
                    }
                }
            }
        }
        #endregion

        #region "Fotos CRUD"

        /// <summary>
        /// Inserts one photo row; false on any exception.
        /// </summary>
        public bool SaveFoto(FotosModel item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts all photos in one transaction, so one failing row rolls back the others from
        /// this call.
        /// </summary>
        public bool SaveFotos(List<FotosModel> item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.InsertAll(item, true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Reads every photo; a failure gives an empty list rather than null.
        /// </summary>
        public List<FotosModel> GetFotos()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<FotosModel>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspection;Database", ex.Message);
                        return new List<FotosModel>();
                    }
                }
            }
        }
        /// <summary>
        /// Filters on both VIN and ReceptionId, so photos of the same VIN taken under a different
        /// reception are left out.
        /// </summary>
        public List<FotosModel> GetFotosByVin(string vin, Guid receptionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<FotosModel>()).Where(x => x.VIN == vin && x.ReceptionId == receptionId).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspection;Database", ex.Message);
                        return new List<FotosModel>();
                    }
                }
            }
        }
        /// <summary>
        /// Adds the photo type to the VIN and reception filter: for example (vin, 2, r) returns
        /// only the type-2 photos of that VIN under reception r.
        /// </summary>
        public List<FotosModel> GetFotosByVinAndType(string vin, int tipo, Guid receptionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<FotosModel>()).Where(x => x.VIN == vin && x.Tipofoto == tipo && x.ReceptionId == receptionId).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspection;Database", ex.Message);
                        return new List<FotosModel>();
                    }
                }
            }
        }

        /// <summary>
        /// Empties the FotosModel table.
        /// </summary>
        public bool DeleteFotos()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<FotosModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotos;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by the internalId column, which is compared with a Guid, as opposed to
        /// DeleteFotosById, which uses the integer FotoId. The result is true whether or not a row
        /// matched.
        /// </summary>
        public bool DeleteFotosByInternalId(Guid id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<FotosModel>("DELETE from FotosModel Where internalId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotosByVin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes photos whose FotoId equals id through raw SQL; true even when none matched.
        /// </summary>
        public bool DeleteFotosById(int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<FotosModel>("DELETE from FotosModel Where FotoId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotosByVin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Matches only VIN and Tipofoto, so photos of that type are removed across every reception
        /// of the VIN, unlike GetFotosByVinAndType, which also narrows by reception.
        /// </summary>
        public bool DeleteFotosByVinAndType(string vin, int type)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<FotosModel>("DELETE from FotosModel Where VIN = ? and Tipofoto = ?", vin, type);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotosByVin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every photo of the VIN regardless of type or reception.
        /// </summary>
        public bool DeleteFotosByVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<FotosModel>("DELETE from FotosModel Where VIN = ?", vin);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotosByVin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        public bool DeleteFotosIndividual(FotosModel foto)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Passes the photo's FotoId to Delete as the primary-key value. A null
                        // foto throws NullReferenceException inside the try, which is caught and
                        // returned as false.
                        connection.Delete<FotosModel>(foto.FotoId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteFotosByVin;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion
        #region "Severidad CRUD"
        /// <summary>
        /// Inserts one severity entry; false on any exception.
        /// </summary>
        public bool SaveSeveridad(Severidad item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveSeveridad;Database", ex.Message);
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Reads every severity entry; empty list on failure.
        /// </summary>
        public List<Severidad> GetSeveridad()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Severidad>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSeveridad;Database", ex.Message);
                        return new List<Severidad>();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a severity code by name. With no matching row FirstOrDefault gives null,
        /// reading codigo throws NullReferenceException, and the catch returns 0, so a result of 0
        /// comes from a missing name, a failed read, or a stored code of 0 alike.
        /// </summary>
        public int GetSevCode(string nombre)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        var item = (connection.Table<Severidad>()).Where(x => x.nombre == nombre).FirstOrDefault();
                        return item.codigo;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSeveridad;Database", ex.Message);
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the Severidad table.
        /// </summary>
        public bool DeleteSeveridad()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<Severidad>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteSeveridad;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetSevCode, returns the whole row, and gives null when no name matches or the
        /// read fails.
        /// </summary>
        public Severidad GetSeveridadByName(string nombre)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Severidad>()).Where(x => x.nombre == nombre).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSev;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a severity code given as text to its name. Input that int.TryParse rejects, such as
        /// "A1" or null, returns null before any query. A number with no matching row makes
        /// FirstOrDefault return null, the .nombre access throws, and the catch returns null as
        /// well.
        /// </summary>
        public string CheckSeveridadCode(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        int codeint;
                        if (!int.TryParse(code, out codeint))
                        {
                            return null;
                        }

                        string result = (connection.Table<Severidad>()).Where(x => x.codigo == codeint).FirstOrDefault().nombre;
                        return result;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSev;Database", ex.Message);
                        return null;
                    }
                }
            }

        }


        /// <summary>
        /// Same lookup as CheckSeveridadCode with one difference: a matching row whose nombre is
        /// null yields an empty string through the ?? operator. Non-numeric input and a code with
        /// no row still give null, because the ?? only applies after a row was found.
        /// </summary>
        public string GetNameSeveridadCodeIns(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        int codeint;
                        if (!int.TryParse(code, out codeint))
                        {
                            return null;
                        }

                        return (connection.Table<Severidad>()).Where(x => x.codigo == codeint).FirstOrDefault().nombre ?? "";
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSev;Database", ex.Message);
                        return null;
                    }
                }
            }

        }
        #endregion
        #region "Códigos Damage"

        /// <summary>
        /// Inserts one inspection code; false on any exception.
        /// </summary>
        public bool SaveInspectionCode(InspectionCode item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspectionCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the list of inspection codes in one transaction; a failing row undoes the call.
        /// </summary>
        public bool SaveInspectionCodeList(List<InspectionCode> items)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.InsertAll(items, true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspectionCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes every column of item to the row with the same primary key. It returns true even
        /// if no row had that key, because the count Update returns is not checked.
        /// </summary>
        public bool UpdateInspectionCode(InspectionCode item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Update(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveInspectionCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every inspection code; empty list on failure.
        /// </summary>
        public List<InspectionCode> GetInspectionCodes()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<InspectionCode>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCodes;Database", ex.Message);
                        return new List<InspectionCode>();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by the InspectionCodeId column through raw SQL; DeleteCode below deletes through
        /// Delete&lt;InspectionCode&gt; by primary key instead.
        /// </summary>
        public bool DeleteInspectionCodesById(int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<InspectionCode>("DELETE from InspectionCode Where InspectionCodeId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the VIN's inspection codes under every reception.
        /// </summary>
        public bool DeleteInspectionCodesByVin(string vin)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<InspectionCode>("DELETE from InspectionCode Where VIN = ?", vin);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodes;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the InspectionCode table.
        /// </summary>
        public bool DeleteInspectionCodes()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionCode>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodes;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the VIN and compares receptionId with the model's RecepetionId column, so codes
        /// recorded for the same VIN under other receptions are excluded.
        /// </summary>
        public List<InspectionCode> GetInspectionCodeItemByVinAndReceptionId(string VIN, Guid receptionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<InspectionCode>()).Where(x => x.VIN == VIN && x.RecepetionId == receptionId).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetInspectionCodeItemByVin;Database", ex.Message);
                        return new List<InspectionCode>();
                    }
                }
            }

        }

        /// <summary>
        /// Returns the first code matching vin, area code, damage code and severity code. Returns
        /// null when there is no match.
        /// </summary>
        public InspectionCode GetCodeFromVin(string vin, string acode, string dcode, string sev)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Returns null both when nothing matches and when the query throws, so the
                        // caller cannot tell the two apart.
                        return (connection.Table<InspectionCode>()).Where(r => r.VIN == vin && r.AreaCode == acode && r.DamageCode == dcode && r.SeverityCode == sev).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetCodeFromVin;Database", ex.Message);
                        return null;
                    }
                }
            }

        }

        /// <summary>
        /// All codes of the VIN across every reception; null, not an empty list, when the read
        /// fails.
        /// </summary>
        public List<InspectionCode> GetCodeSoloVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<InspectionCode>()).Where(r => r.VIN == vin).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetCodeFromVin;Database", ex.Message);
                        return null;
                    }
                }
            }

        }

        /// <summary>
        /// Deletes the InspectionCode whose primary key equals id; a missing id still returns true.
        /// </summary>
        public bool DeleteCode(int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Delete<InspectionCode>(id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion
        #region "Areas"

        /// <summary>
        /// Inserts one area code; false on any exception.
        /// </summary>
        public bool SaveAreaCode(AreaCode item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveAreaCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every area code; empty list on failure.
        /// </summary>
        public List<AreaCode> GetAreas()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<AreaCode>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveAreaCode;Database", ex.Message);
                        return new List<AreaCode>();
                    }
                }
            }
        }


        /// <summary>
        /// Empties the AreaCode table.
        /// </summary>
        public bool DeleteAreas()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<AreaCode>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Returns the Name of the first area with this code. A missing code makes FirstOrDefault
        /// return null and the .Name access throw NullReferenceException, caught by the second
        /// handler; the first and third handlers cover other query errors, and all three log and
        /// return null the same way.
        /// </summary>
        public string CheckAreaCode(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        string result = (connection.Table<AreaCode>()).Where(x => x.Code == code).FirstOrDefault().Name;
                        return result;
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                    catch (NullReferenceException ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// Builds a "Code - Name" string: code "12" with name "Door" gives "12 - Door". The table
        /// is queried twice, once for each part. A missing code throws at the first .Code access
        /// and returns null, while a matching row with a null Name leaves just "12 - ".
        /// </summary>
        public string GetNameAreaByCodeIns(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        string result = (connection.Table<AreaCode>()).Where(x => x.Code == code).FirstOrDefault().Code;
                        result += " - ";
                        return result + (connection.Table<AreaCode>()).Where(x => x.Code == code).FirstOrDefault().Name;
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                    catch (NullReferenceException ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("CheckAreaCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the whole AreaCode row for the code, or null when none matches or the read
        /// throws.
        /// </summary>
        public AreaCode GetIdAreacode(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<AreaCode>()).Where(r => r.Code == code).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return null;
                    }
                }
            }
        }


        #endregion
        #region "Tanque Methods"

        /// <summary>
        /// Inserts one tank row; false on any exception.
        /// </summary>
        public bool SaveTanque(Tanque item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tank back by primary key; true even when no row had that key.
        /// </summary>
        public bool UpdateTanque(Tanque item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Update(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the Tanque table.
        /// </summary>
        public bool DeleteTanque()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<Tanque>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every tank whose Vin column equals vin, whatever its reception.
        /// </summary>
        public bool DeleteTanqueByVin(string vin)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<Tanque>("DELETE from Tanque Where Vin = ?", vin);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes tanks whose TanqueId equals id through raw SQL; true even when none matched.
        /// </summary>
        public bool DeleteTanqueById(int id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<Tanque>("DELETE from Tanque Where TanqueId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the vin argument with the Carga column, not with Vin, and also requires
        /// ReceptionId to match; GetTanqueVin below filters on the Vin column instead. A failure
        /// gives an empty list.
        /// </summary>
        public List<Tanque> GetTanquesVin(string vin, Guid receptionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Tanque>()).Where(x => x.Carga == vin && x.ReceptionId == receptionId).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetTanquesVin;Database", ex.Message);
                        return new List<Tanque>();
                    }
                }
            }
        }

        /// <summary>
        /// Filters on the Vin column with no reception filter, and returns null rather than an
        /// empty list when the read fails.
        /// </summary>
        public List<Tanque> GetTanqueVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Tanque>()).Where(x => x.Vin == vin).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetTanquesVin;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every tank; empty list on failure.
        /// </summary>
        public List<Tanque> GetTanque()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<Tanque>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetTanquesVin;Database", ex.Message);
                        return new List<Tanque>();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one tank type; false on any exception.
        /// </summary>
        public bool SaveTipoTanque(TipoTanque item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the TipoTanque table.
        /// </summary>
        public bool DeleteTipoTanque()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<TipoTanque>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every tank type; empty list on failure.
        /// </summary>
        public List<TipoTanque> GetTipoTanque()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<TipoTanque>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAreas;Database", ex.Message);
                        return new List<TipoTanque>();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one tank-layer entry; false on any exception.
        /// </summary>
        public bool SaveCapaTanque(CapaTanque item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveCapaTanque;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the CapaTanque table.
        /// </summary>
        public bool DeleteCapaTanque()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<CapaTanque>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveCapaTanque;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every tank-layer entry; empty list on failure.
        /// </summary>
        public List<CapaTanque> GetCapaTanque()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<CapaTanque>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveCapaTanque;Database", ex.Message);
                        return new List<CapaTanque>();
                    }
                }
            }
        }


        /// <summary>
        /// Inserts one damage code; false on any exception.
        /// </summary>
        public bool SaveDamageCode(DamageCode item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveCapaTanque;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every damage code; empty list on failure.
        /// </summary>
        public List<DamageCode> GetDamages()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<DamageCode>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetDamages;Database", ex.Message);
                        return new List<DamageCode>();
                    }
                }
            }
        }

        /// <summary>
        /// Empties the DamageCode table.
        /// </summary>
        public bool DeleteDamages()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<DamageCode>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetDamages;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Name of the first damage code equal to code. A missing code makes the .Name
        /// access throw NullReferenceException, and every handler logs and returns null, so null
        /// covers both no match and a failed read.
        /// </summary>
        public string CheckDamageCode(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        string result = (connection.Table<DamageCode>()).Where(x => x.Code == code).FirstOrDefault().Name;
                        return result;
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                    catch (NullReferenceException ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds "Code - Name" for a damage code from two separate queries, in the same way as
        /// GetNameAreaByCodeIns: a missing code gives null, and a null Name leaves the code
        /// followed by " - ".
        /// </summary>
        public string GetNameDamageCodeIns(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        string result = (connection.Table<DamageCode>()).Where(x => x.Code == code).FirstOrDefault().Code;
                        result += " - ";
                        return result + (connection.Table<DamageCode>()).Where(x => x.Code == code).FirstOrDefault().Name;
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                    catch (NullReferenceException ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("CheckDamageCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the whole DamageCode row for the code, or null when none matches or the read
        /// throws.
        /// </summary>
        public DamageCode GetDamageCode(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<DamageCode>()).Where(r => r.Code == code).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetDamageCode;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        #endregion
        #region "Reception Methods"
        /// <summary>
        /// Inserts one reception; false on any exception.
        /// </summary>
        public bool SaveReception(Reception item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveReception;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        /// <summary>
        /// Writes the reception back by primary key; true even when no row had that key.
        /// </summary>
        public bool UpdateReception(Reception item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Update(item);

                        return true;

                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveReception;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        /// <summary>
        /// Returns the first reception matching both VIN and user, so another user's reception of
        /// the same VIN is not returned; null when none matches or the read fails.
        /// </summary>
        public Reception GetReceptionByVin(string vin, int userid)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return connection.Table<Reception>().Where(x => x.Vin == vin && x.UserId == userid).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveReception;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every reception; empty list on failure.
        /// </summary>
        public List<Reception> GetReceptionItems()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return connection.Table<Reception>().ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveReception;Database", ex.Message);
                        return new List<Reception>();
                    }
                }
            }
        }

        public List<Reception> GetReceptionItemsWithOutSign()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Raw SQL returning the receptions whose VIN does not appear in
                        // ReceptionSign's VIN column. Under SQL's NOT IN rules a NULL VIN in
                        // ReceptionSign makes the test unknown for every row, so the result is
                        // then empty. Any SQL error is caught and also gives an empty list.
                        return connection.Query<Reception>("SELECT * FROM Reception WHERE VIN NOT IN(SELECT VIN FROM ReceptionSign)");
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveReception;Database", ex.Message);
                        return new List<Reception>();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every reception whose Vin equals the argument, across all users.
        /// </summary>
        public bool DeleteReceptionById(string vin)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<Reception>("DELETE from Reception Where Vin = ?", vin);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion


        #region "Checklist Methods"
        /// <summary>
        /// Inserts one checklist row. In this and the other checklist methods, failures are sent to
        /// App Center Crashes as well as written to logcat.
        /// </summary>
        public bool SaveChecklist(CheckListmodel item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        List<CheckListmodel> list = (from r in connection.Table<CheckListmodel>() select r).ToList();
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("SaveChecklist;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        /// <summary>
        /// Reads every row of the separate CheckListmodelEdition table; empty list on failure.
        /// </summary>
        public List<CheckListmodelEdition> GetChecklistEdition()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return (from r in connection.Table<CheckListmodelEdition>() select r).ToList();

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return new List<CheckListmodelEdition>();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the checklist row back by primary key; true even when no row had that key.
        /// </summary>
        public bool UpdateChecklist(CheckListmodel item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Update(item);
                        
                        return true;

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("SaveChecklist;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        /// <summary>
        /// Removes every CheckListmodel row, with the same effect as DeleteAllCheckList below.
        /// </summary>
        public bool DeleteChecklist()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<CheckListmodel>();
                        return true;


                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        public bool DeleteChecklistSinAticorrosivo()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Deletes every checklist row whose TipoId is not 3, across all VINs, so
                        // only TipoId 3 rows remain: rows with TipoId 1, 2, 3 and 4 leave just the
                        // 3.
                        connection.Table<CheckListmodel>().Delete(x => x.TipoId != 3);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Deletes through raw SQL the checklist rows whose CheckListmodelId equals the long id;
        /// true even when none matched.
        /// </summary>
        public bool DeleteCheckListById(long id)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<CheckListmodel>("DELETE from CheckListmodel Where CheckListmodelId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every checklist row of the VIN under every reception.
        /// </summary>
        public bool DeleteCheckListByVin(string vin)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<CheckListmodel>("DELETE from CheckListmodel Where VIN = ?", vin);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the CheckListmodel table.
        /// </summary>
        public bool DeleteAllCheckList()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<CheckListmodel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteAllCheckList;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Checklist rows of one VIN under one reception; empty list on failure.
        /// </summary>
        public List<CheckListmodel> GetChecklistByVinAndReceptionId(string vin, Guid receptionid)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return (from r in connection.Table<CheckListmodel>().Where(x => x.VIN == vin && x.ReceptionId == receptionid) select r).ToList();

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return new List<CheckListmodel>();
                    }
                }
            }
        }

        /// <summary>
        /// Checklist rows of a VIN across every reception; empty list on failure.
        /// </summary>
        public List<CheckListmodel> GetChecklistByVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        return (from r in connection.Table<CheckListmodel>().Where(x => x.VIN == vin) select r).ToList();

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return new List<CheckListmodel>();
                    }
                }
            }
        }

        public List<CheckListmodel> GetChecklistComponentesByVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        // Keeps only TipoId 1 or 2. GetChecklistCtpatByVin keeps 3 or 4, so for
                        // rows whose TipoId lies between 1 and 4 the two methods split a VIN's
                        // checklist without overlap.
                        return (from r in connection.Table<CheckListmodel>().Where(x => x.VIN == vin && (x.TipoId == 1 || x.TipoId == 2)) select r).ToList();

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return new List<CheckListmodel>();
                    }
                }
            }
        }

        public List<CheckListmodel> GetChecklistCtpatByVin(string vin)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        // Keeps only TipoId 3 or 4 for the VIN, across receptions.
                        return (from r in connection.Table<CheckListmodel>().Where(x => x.VIN == vin && (x.TipoId == 3 || x.TipoId == 4)) select r).ToList();

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteChecklist;Database", ex.Message);
                        return new List<CheckListmodel>();
                    }
                }
            }
        }

        #endregion

        #region InspectionNotInserted

        /// <summary>
        /// Inserts one InspectionModel row; failures are also reported to App Center Crashes.
        /// </summary>
        public bool SaveInspectionNotInserted(InspectionModel inspection)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(inspection);

                        return true;

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);

                        Log.Info("SaveInspectionNotInserted;Database", ex.Message);
                        return false;

                    }
                }
            }
        }

        /// <summary>
        /// Reads every InspectionModel row; empty list on failure.
        /// </summary>
        public List<InspectionModel> GetInspectionsNotIncerted()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<InspectionModel>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("GetInspectionsNotIncerted;Database", ex.Message);
                        return new List<InspectionModel>();
                    }
                }

            }
        }

        public bool DeleteInpectionNotIncerted(int inspectionId)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Deletes the ResultInspectionModel row whose primary key equals
                        // inspectionId; a missing id still returns true.
                        connection.Delete<ResultInspectionModel>(inspectionId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInpectionNotIncerted;Database", ex.Message);
                        return false;
                    }
                }

            }
        }
        #endregion

        #region MountingCompletedOrder
        ///
        /// ResultMountingCompletedOrder
        /// 
        public bool SaveMountingCompletedOrder(ResultMountingCompletedOrder item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        // Inserts one completed order; false on any exception.
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingCompletedOrder;Database", ex.Message);
                        return false;
                    }
                }
            }
            
        }

        /// <summary>
        /// Reads every completed order; empty list on failure.
        /// </summary>
        public List<ResultMountingCompletedOrder> GetMountingCompletedOrders()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingCompletedOrder>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSaveMountingCompletedOrders;Database", ex.Message);
                        return new List<ResultMountingCompletedOrder>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first completed order with this CveOrder, or null when none exists or the
        /// read fails.
        /// </summary>
        public ResultMountingCompletedOrder GetMountingCompletedOrderById(int CveOrder)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return connection.Table<ResultMountingCompletedOrder>().Where(x=>x.CveOrder==CveOrder).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingCompletedOrderById;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every completed order with this CveOrder. As the first step of
        /// CleanDatabaseMountingInspection, a false here stops the remaining steps there.
        /// </summary>
        public bool DeleteMountingCompletedOrderByCveOrder(int cveOrder)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<ResultMountingCompletedOrder>("DELETE from ResultMountingCompletedOrder Where CveOrder = ?", cveOrder);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the ResultMountingCompletedOrder table.
        /// </summary>
        public bool DeleteAllMountingCompletedOrders()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultMountingCompletedOrder>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrders;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// 
        /// MountingCompletedOrderVehicle Methods
        ///
        public bool SaveMountingCompletedOrderVehicle(ResultMountingCompletedOrderVehicle item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        // Inserts one order vehicle; false on any exception.
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingCompletedOrderVehicle;Database", ex.Message);
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// Inserts the vehicles in one transaction, so a failing row undoes the whole list.
        /// </summary>
        public bool SaveMountingCompletedOrderVehicles(List<ResultMountingCompletedOrderVehicle> item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(item,true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingCompletedOrderVehicle;Database", ex.Message);
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// Reads every order vehicle; empty list on failure.
        /// </summary>
        public List<ResultMountingCompletedOrderVehicle> GetMountingCompletedOrderVehicles()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingCompletedOrderVehicle>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSaveMountingCompletedOrders;Database", ex.Message);
                        return new List<ResultMountingCompletedOrderVehicle>();
                    }
                }
            }
        }

        /// <summary>
        /// Vehicles belonging to one order, matched by CveOrder; empty list on failure.
        /// </summary>
        public List<ResultMountingCompletedOrderVehicle> GetMountingCompletedOrderVehiclesByOrder(int cveOrder)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return connection.Table<ResultMountingCompletedOrderVehicle>().Where(x=>x.CveOrder== cveOrder).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetSaveMountingCompletedOrders;Database", ex.Message);
                        return new List<ResultMountingCompletedOrderVehicle>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the vehicle whose MountingCompletedOrderVehicleId equals id, or null.
        /// </summary>
        public ResultMountingCompletedOrderVehicle GetMountingCompletedOrderVehicleById(long id)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return connection.Table<ResultMountingCompletedOrderVehicle>().Where(x=>x.MountingCompletedOrderVehicleId== id).FirstOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingCompletedOrderVehicleById;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every vehicle of the order; it is the second step of
        /// CleanDatabaseMountingInspection, and its failures are reported to App Center Crashes.
        /// </summary>
        public bool DeleteMountingCompletedOrderVehiclesByCveOrder(int cveOrder)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<ResultMountingCompletedOrderVehicle>("DELETE from ResultMountingCompletedOrderVehicle Where CveOrder = ?", cveOrder);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the ResultMountingCompletedOrderVehicle table.
        /// </summary>
        public bool DeleteAllMountingCompletedOrderVehicles()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultMountingCompletedOrderVehicle>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrderVehicles;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        #endregion

        #region MountingInspectionPoints

        /// <summary>
        /// Inserts one inspection point; false on any exception.
        /// </summary>
        public bool SaveMountingInspectionPoints(ResultMountingInspectionPoints item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingInspectionPoints;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the points in one transaction, so a failing row undoes the whole list.
        /// </summary>
        public bool SaveAllMountingInspectionPoints(List<ResultMountingInspectionPoints> items)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items,true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingInspectionPoints;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every inspection point; empty list on failure.
        /// </summary>
        public List<ResultMountingInspectionPoints> GetMountingInspectionPoints()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingInspectionPoints>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingInspectionPoints;Database", ex.Message);
                        return new List<ResultMountingInspectionPoints>();
                    }
                }
            }
        }

        /// <summary>
        /// Points belonging to one mounting inspection, matched by its Guid; empty list on failure.
        /// </summary>
        public List<ResultMountingInspectionPoints> GetMountingInspectionPointsByInspectionId(Guid inspectionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingInspectionPoints>().Where(x=>x.MountingInspectionId==inspectionId)).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingInspectionPoints;Database", ex.Message);
                        return new List<ResultMountingInspectionPoints>();
                    }
                }
            }
        }

        /// <summary>
        /// Overload that returns the single point whose MountingInspectionPointsId equals id, or
        /// null, instead of a list.
        /// </summary>
        public ResultMountingInspectionPoints GetMountingInspectionPoints(int id)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingInspectionPoints>().Where(x=>x.MountingInspectionPointsId==id).FirstOrDefault());
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingInspectionPoints;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the point back by primary key; true even when no row had that key.
        /// </summary>
        public bool UpdateMountingInspectionPoint(ResultMountingInspectionPoints inspectionPoint)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Update(inspectionPoint);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrderVehicles;Database", ex.Message);
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// Empties the ResultMountingInspectionPoints table.
        /// </summary>
        public bool DeleteAllMountingInspectionPoints()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultMountingInspectionPoints>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrderVehicles;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only the rows whose MountingInspectionPointsId equals id, unlike
        /// DeleteMountingInspectionPointsByInspectionId below, which removes every point of an
        /// inspection.
        /// </summary>
        public bool DeleteAllMountingInspectionPointsForId(int id)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<ResultMountingInspectionPoints>("DELETE from ResultMountingInspectionPoints Where MountingInspectionPointsId = ?", id);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrderVehicles;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every point of one inspection; it is the fourth step of
        /// CleanDatabaseMountingInspection.
        /// </summary>
        public bool DeleteMountingInspectionPointsByInspectionId(Guid inspectionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<ResultMountingInspectionPoints>("DELETE from ResultMountingInspectionPoints Where MountingInspectionId = ?", inspectionId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingCompletedOrderVehicles;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion

        #region MountingInspection
        /// <summary>
        /// Inserts one mounting inspection; false on any exception.
        /// </summary>
        public bool SaveMountingInspection(MountingInspection item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingInspection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the inspection back by primary key, for example after EndDate has been set; true
        /// even when no row had that key.
        /// </summary>
        public bool UpdateMountingInspection(MountingInspection item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Update(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingInspection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        public MountingInspection GetCurrentMountingInspection(int cveOrder, int userId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Finds the user's open inspection for an order: rows with this CveOrder
                        // and UserId and a null EndDate, newest StartDate first. With two open
                        // ones started at 9:00 and 10:00, the 10:00 one is returned. The result is
                        // null when none is open or the read fails.
                        return connection.Table<MountingInspection>().OrderByDescending(x=>x.StartDate).Where(x=>x.CveOrder==cveOrder && x.UserId== userId && x.EndDate==null).FirstOrDefault();
                        
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingInspection;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the inspection row itself; it is the last step of
        /// CleanDatabaseMountingInspection, after its points and protections, and its failures go
        /// to App Center Crashes.
        /// </summary>
        public bool DeleteMountingInspectionById(Guid inspectionId)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<MountingInspection>("DELETE from MountingInspection Where MountingInspectionId = ?", inspectionId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteInspectionCodesById;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the MountingInspection table.
        /// </summary>
        public bool DeleteAllMountingInspection()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<MountingInspection>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingInspection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion

        #region MountingProtection

        /// <summary>
        /// Inserts one protection result; false on any exception.
        /// </summary>
        public bool SaveMountingProtection(ResultMountingProtection item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.Insert(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingProtection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the protections in one transaction, so a failing row undoes the whole list.
        /// </summary>
        public bool SaveAllMountingProtections(List<ResultMountingProtection> items)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(items,true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveMountingProtection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every protection result; empty list on failure.
        /// </summary>
        public List<ResultMountingProtection> GetMountingProtection()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingProtection>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingProtection;Database", ex.Message);
                        return new List<ResultMountingProtection>();
                    }
                }
            }
        }

        /// <summary>
        /// Protections belonging to one mounting inspection; empty list on failure.
        /// </summary>
        public List<ResultMountingProtection> GetMountingProtectionByInspectionId(Guid inspectionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (from r in connection.Table<ResultMountingProtection>().Where(x => x.MountingInspectionId == inspectionId) select r).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingProtection;Database", ex.Message);
                        return new List<ResultMountingProtection>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the protection whose MountingProtectionId equals id, or null.
        /// </summary>
        public ResultMountingProtection GetResultMountingProtection(int id)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultMountingProtection>().Where(x=>x.MountingProtectionId==id).FirstOrDefault());
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetResultMountingProtection;Database", ex.Message);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the protection back by primary key and reports failures to App Center Crashes;
        /// true even when no row had that key.
        /// </summary>
        public bool UpdateMountingProtection(ResultMountingProtection item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Update(item);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("UpdateMountingProtection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Empties the ResultMountingProtection table.
        /// </summary>
        public bool DeleteAllMountingProtection()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultMountingProtection>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllMountingProtection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Removes every protection of one inspection; it is the third step of
        /// CleanDatabaseMountingInspection.
        /// </summary>
        public bool DeleteMountingProtectionByInspectionId(Guid inspectionId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.Query<ResultMountingProtection>("DELETE from ResultMountingProtection Where MountingInspectionId = ?", inspectionId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteMountingProtectionByInspectionId;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion


        #region AxesCatalog
        /// <summary>
        /// Inserts all axes-catalog rows in one transaction; a failing row leaves none of them
        /// stored.
        /// </summary>
        public bool SaveAxesCatalog(List<ResultAxesCatalog> item)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {

                    try
                    {
                        connection.InsertAll(item,true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("SaveAxesCartalog;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole axes catalog; empty list on failure.
        /// </summary>
        public List<ResultAxesCatalog> GetAxesCatalogs()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        return (connection.Table<ResultAxesCatalog>()).ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingProtection;Database", ex.Message);
                        return new List<ResultAxesCatalog>();
                    }
                }
            }
        }


        /// <summary>
        /// Empties the ResultAxesCatalog table.
        /// </summary>
        public bool DeleteAxesCatalog()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultAxesCatalog>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("GetMountingProtection;Database", ex.Message);
                        return false;
                    }
                }
            }
        }
        #endregion

        #region InspectionCodeSqlLite

        /// <summary>
        /// Empties ResultInspectionCodeSqlLite, the table filled by SaveInspectionsCode.
        /// </summary>
        public bool DeleteAllInspectionCode()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultInspectionCodeSqlLite>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        public bool DeleteAllInspectionCodeById(string code)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // sqlite-net turns the predicate into DELETE ... WHERE Code = ?, removing
                        // every row with that code string; true whether or not any matched.
                        connection.Table<ResultInspectionCodeSqlLite>().Delete(data => data.Code == code);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionCode;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Empties the InspectionRemoveComponentsModel table, which also resets the positions
        /// DeleteRemovedComponentAt counts.
        /// </summary>
        public bool DeleteAllRemovedComponents()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionRemoveComponentsModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllRemovedComponents;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #region InspectionCodeImageSqlLite

        /// <summary>
        /// Empties the code-image table filled by SaveInspectionsCodeImage.
        /// </summary>
        public bool DeleteAllInspectionCodeImage()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<ResultInspectionCodeImageSqlLite>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionCodeImage;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        public bool DeleteInspectionCodeImageById(int InspectionCodeId)
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Removes every image attached to the given InspectionCodeId; true even
                        // when none matched.
                        connection.Table<ResultInspectionCodeImageSqlLite>().Delete(data => data.InspectionCodeId ==  InspectionCodeId);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllInspectionCodeImage;Database", ex.Message);
                        return false;
                    }
                }
            }
        }




        #endregion



        #region InspectionAccesoriesSqlLite

        /// <summary>
        /// Empties the CTPAT accessory table.
        /// </summary>
        public bool DeleteAllAccesoriesCTPAT()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionAccesoriesCtpadModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllAccesoriesCTPAT;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the external accessory table.
        /// </summary>
        public bool DeleteAllAccesoriesExterno()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionAccesoriesExternoModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllAccesoriesExterno;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the internal accessory table.
        /// </summary>
        public bool DeleteAllAccesoriesInterno()
        {
            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        connection.DeleteAll<InspectionAccesoriesInternoModel>();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("DeleteAllAccesoriesInterno;Database", ex.Message);
                        return false;
                    }
                }
            }
        }

        #endregion



        #region DatabaseClean

        /// <summary>
        /// Clears the unit-inspection data: the session, the code and tank catalogs, provisional
        /// inspections, accessory checks, code images, removed components, tanks, inspection codes,
        /// receptions, photos, edition responses and CheckItemModel rows. The mounting tables,
        /// CheckListmodel, CheckListmodelEdition, ColorModel and ResultInspectionCodeSqlLite keep
        /// their rows.
        /// </summary>
        public bool CleanDBUnitInspection()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Each DeleteAll runs as its own statement with no enclosing transaction,
                        // so an exception stops at that table, the tables already emptied stay
                        // empty, the rest keep their rows, and false is returned.
                        connection.DeleteAll<Session>();
                        connection.DeleteAll<AreaCode>();
                        connection.DeleteAll<DamageCode>();
                        connection.DeleteAll<TipoTanque>();
                        connection.DeleteAll<CapaTanque>();
                        connection.DeleteAll<Severidad>();
                        connection.DeleteAll<ResultAxesCatalog>();

                        connection.DeleteAll<ProvisionalInspectionModel>();

                        connection.DeleteAll<InspectionAccesoriesCtpadModel>();
                        connection.DeleteAll<InspectionAccesoriesExternoModel>();
                        connection.DeleteAll<InspectionAccesoriesInternoModel>();
                        connection.DeleteAll<ResultInspectionCodeImageSqlLite>();
                        connection.DeleteAll<InspectionRemoveComponentsModel>();

                        connection.DeleteAll<Tanque>();
                        connection.DeleteAll<InspectionCode>();
                        connection.DeleteAll<Reception>();
                        connection.DeleteAll<FotosModel>();
                        connection.DeleteAll<InspectionResponseModelSqlLite>();
                        connection.DeleteAll<CheckItemModel>();
                        return true;


                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteTodoBD;Database", ex.Message);
                        return false;

                    }
                }
            }

        }
        /// <summary>
        /// Removes one mounting job in this order: completed order, its vehicles, its protections,
        /// its inspection points, then the inspection itself. The &amp;&amp; chain stops at the
        /// first false, so a failure in, say, the protections step leaves the points and the
        /// inspection in place. Since those methods return true even when nothing matched, a false
        /// means one of them threw.
        /// </summary>
        public bool CleanDatabaseMountingInspection(int cveOrder, Guid mountingInspectionId)
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // Each call locks the already-held locker again, which Monitor allows, and
                        // opens its own connection; the connection opened above is not used by
                        // them.
                        return DeleteMountingCompletedOrderByCveOrder(cveOrder) &&
                        DeleteMountingCompletedOrderVehiclesByCveOrder(cveOrder) &&
                        DeleteMountingProtectionByInspectionId(mountingInspectionId) &&
                        DeleteMountingInspectionPointsByInspectionId(mountingInspectionId) &&
                        DeleteMountingInspectionById(mountingInspectionId);

                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("DeleteTodoBD;Database", ex.Message);
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// Clears every mounting inspection, point and protection together with provisional
        /// inspections, inspection codes, their images and removed components, for all orders at
        /// once; completed orders, their vehicles and the catalogs are left.
        /// </summary>
        public bool CleanDBMountingInspection()
        {

            lock (locker)
            {
                using (var connection = new SQLiteConnection(DatabasePath))
                {
                    try
                    {
                        // The deletes run one at a time with no transaction, so if one throws, the
                        // tables emptied before it stay empty, the later ones keep their rows, and
                        // false is returned.
                        connection.DeleteAll<ResultMountingInspectionPoints>();
                        connection.DeleteAll<ResultMountingProtection>();
                        connection.DeleteAll<MountingInspection>();
                        connection.DeleteAll<ProvisionalInspectionModel>();
                        connection.DeleteAll<ResultInspectionCodeImageSqlLite>();
                        connection.DeleteAll<ResultInspectionCodeSqlLite>();
                        connection.DeleteAll<InspectionRemoveComponentsModel>();

                        return true;


                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                        Log.Info("CleanDBMountingInspection;Database", ex.Message);
                        return false;

                    }
                }
            }

        }


        #endregion

    }
}
