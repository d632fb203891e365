using System;
using System.Data;
using Finisar.SQLite;
using System.IO;

namespace Cube.Data
{
    /// <summary>
    /// Buida las conexiones y las ejecuta
    /// </summary>
    public sealed class DataAccess
    {
        #region Parámetros

        // parámetros
        private SQLiteConnection sqlConnection;
        // parámetros para ejecutar query
        private SQLiteCommand sqlCommand;
        // parámetros para ejecutar los dataadapters
        private SQLiteDataAdapter sqlDataAdapter;

        // cadena de conexión para crear la base de datos
        private string strConnectionNewDB;
        // cadena de conexión a la base de datos existente
        private string strConnection;

        #endregion

        #region Constructor privado

        /// <summary>
        /// Constructor privado
        /// </summary>
        private DataAccess() {}

        #endregion

        #region - Variables estáticas - singleton

        /// <summary>
        /// Created only once, by the first Instance access. Every builder class shares it, so they
        /// all share one connection field.
        /// </summary>
        private static DataAccess instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region - Propiedades públicas estátics - singleton

        /// <summary>
        /// Generamos la instancia de la clase singleton
        /// </summary>
        public static DataAccess Instance
        {
            get
            {
                // This first check skips the lock once the instance exists, so later calls do not
                // block each other.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one was waiting.
                        if (instance == null)
                        {
                            instance = new DataAccess();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Genera la conexión con la base de datos
        /// </summary>
        public void ConnectToDatabase()
        {
            // Every builder constructor calls this, so the connection is rebuilt each time one is
            // made. Errors are only shown to the user. After a failure the strings and the
            // connection keep their earlier values, which are null on the first call.
            try
            {
                // cadena de conexión en caso que la base de datos no exista
                strConnectionNewDB = "Data Source=" + Cube.User.Paths.GetApplicationPath  + "/Cube.db;Version=3;" + "New=True;" + "Compress=True;"; // creamos base de datos
                // cadena de conexión en caso que la base de datos si creada
                strConnection = "Data Source=" + Cube.User.Paths.GetApplicationPath + "/Cube.db;Version=3;" + "New=False;" + "Compress=True;"; // conectamos y creamos DATABASE

                // generamos la conexión a la base de datos
                sqlConnection = new SQLiteConnection(strConnection);
            }
            catch (Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Abrimos la conexión
        /// </summary>
        private void OpenConnection()
        {
            // When the file check fails, the connection is replaced by one using New=True before
            // it is opened. The exception is rethrown so the caller's finally block still closes
            // the connection.
            try
            {
                // comprobamos que si no existe la base de datos la crearemos
                if (!File.Exists(Cube.User.Paths.GetApplicationPath + "Cube.db"))
                {
                    // generamos la conexión a la base de datos
                    sqlConnection = new SQLiteConnection(strConnectionNewDB);
                }
                // abrimos la conexión
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // el fallo pasa al que llama, que lo muestra y no sigue con la conexión cerrada
                throw;
            }
        }

        /// <summary>
        /// Cerramos la conexión
        /// </summary>
        private void CloseConnection()
        {
            // Runs in the finally block of both execute methods, so a connection is opened and
            // closed around every single statement.
            sqlConnection.Close();
        }

        /// <summary>
        /// Ejecutamos la query rebuda
        /// </summary>
        /// <param name="strQuery">Query</param>
        public void ExecuteQuery(string strQuery)
        {
            // Errors are shown and not rethrown. The caller gets no sign of whether the statement
            // ran.
            try
            {
                OpenConnection();
                sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = strQuery;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Configuramos los datos para enviarlos a un datagridview
        /// </summary>
        /// <param name="strQuery">Query</param>
        /// <returns>Datatable para fuente de datos</returns>
        public DataTable DataAdapter(string strQuery)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();

            // There is no catch here, so failures reach the caller, but only after the connection
            // is closed.
            try
            {
                OpenConnection();

                sqlCommand = sqlConnection.CreateCommand();
                sqlDataAdapter = new SQLiteDataAdapter(strQuery, sqlConnection);
                dataSet.Reset();
                sqlDataAdapter.Fill(dataSet);
                // Only the first result set is returned.
                dataTable = dataSet.Tables[0];
            }
            finally
            {
                CloseConnection();
            }

            return dataTable;
        }

        #endregion
    }
}
