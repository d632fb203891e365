namespace Cube.Data
{
    /// <summary>
    /// Clase que genera el DELETE
    /// </summary>
    public class SQLDelete
    {
        private string strQuery;

        /// <summary>
        /// Constructor que crea la conexión y la instancía
        /// </summary>
        public SQLDelete()
        {
            DataAccess.Instance.ConnectToDatabase();
        }

        /// <summary>
        /// Ponemos la tabla dónde se borrarán los datos
        /// </summary>
        /// <param name="strTableName">La tabla</param>
        public void Source(string strTableName)
        {
            // Must be called before Filter, because Filter appends the condition to this text.
            strQuery = "DELETE FROM " + strTableName + " WHERE ";
        }

        /// <summary>
        /// Ponemos los datos que se tienen que filtrar del DELETE
        /// </summary>
        /// <param name="strColumn">El ID que se borrará</param>
        /// <param name="strValue">El valor a borrar</param>
        public void Filter(string strColumn, string strValue)
        {
            // Single quotes are doubled and null becomes an empty string. Example: Filter("Name",
            // "it's") appends Name='it''s'.
            strQuery += strColumn + "='" + (strValue ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Ejecutamos el DELETE
        /// </summary>
        public void Execute()
        {
            DataAccess.Instance.ExecuteQuery(strQuery);
        }
    }
}
