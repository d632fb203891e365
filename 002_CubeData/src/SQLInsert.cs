using System;
using System.Data;
using System.Collections.Generic;

namespace Cube.Data
{
    /// <summary>
    /// Clase que genera el Insert
    /// </summary>
    public class SQLInsert
    {
        private string strQuery;
        // los nombres de columnas
        private List<string> columnNames;
        // los valores de cada columna
        private List<string> columnValues;

        /// <summary>
        /// Constructor que crea la conexión y la instancía
        /// </summary>
        public SQLInsert()
        {
            DataAccess.Instance.ConnectToDatabase();

            // Instanciamos las listas
            columnNames = new List<string>();
            columnValues = new List<string>();
        }

        /// <summary>
        /// Ponemos la tabla donde se introdicen los datos
        /// </summary>
        /// <param name="strTableName">La tabla</param>
        public void Into(string strTableName)
        {
            // Must be called before SetColumnValue so that ID is the first column and the first
            // value. It queries the table right away.
            strQuery = "INSERT INTO " + strTableName + " ";

            // asignamos el valor máximo mas 1 al campo ID
            int intValueID = GetMaxID(strTableName) + 1;

            // añadimos el campo ID a la sentencia (como la mayoría de tablas llevan un ID como PK, forzamos esto)
            columnNames.Add("ID");
            // Example: with a current MAX(ID) of 7, ID is '8'. With an empty table it is '1'. The
            // value is quoted like every other value.
            columnValues.Add(intValueID.ToString());
        }

        /// <summary>
        /// Creamos el nombre de la columna y su valor
        /// </summary>
        /// <param name="strColumn">El ID de la columna PK</param>
        /// <param name="strValue">El valor a introducir en la tabla</param>
        public void SetColumnValue(string strColumn, string strValue)
        {
            // añadimos el nombre de la columna
            columnNames.Add(strColumn);
            // añadimos el valor que vamos a introducir
            columnValues.Add(strValue);
        }

        /// <summary>
        /// Ejecutamos el Insert
        /// </summary>
        public void Execute()
        {
            // Example: Into("T") then SetColumnValue("Name","a") builds "INSERT INTO T (ID,Name)
            // VALUES ('8','a')".
            string strComma = strQuery + "(";

            // generamos los nombres de columna
            foreach (string strColumnName in columnNames)
            {
                strComma += strColumnName + ",";
            }

            // removemos la última coma
            strComma = strComma.Remove(strComma.Length - 1, 1);

            // delimitamos los valores que vamos a introducir como columnValues
            strComma += ") VALUES (";

            // generamos los valores a introducir
            foreach (string strValue in columnValues)
            {
                // Single quotes are doubled. A null value is written as '', not as NULL.
                strComma += "'" + (strValue ?? string.Empty).Replace("'", "''") + "',";
            }

            // removemos la última coma
            strComma = strComma.Remove(strComma.Length - 1, 1);

            // delimitamos los valores que vamos a introducir como columnValues
            strComma += ")";

            // ejecutamos la sentencia
            DataAccess.Instance.ExecuteQuery(strComma);
        }

        /// <summary>
        /// Conseguimos el valor máximo de un ID
        /// </summary>
        /// <param name="strTableName">Tabla dónde consultar</param>
        /// <returns>Valor máximo</returns>
        private int GetMaxID(string strTableName)
        {
            // MAX over an empty table still returns one row holding NULL, so Rows[0] exists and
            // the DBNull check below handles it.
            string strQuery = "SELECT MAX(ID) as Maximum FROM " + strTableName;

            // guardamos los datos en una DataTable
            DataTable dataTable = new DataTable();
            dataTable = DataAccess.Instance.DataAdapter(strQuery);

            // comprobamos si hay datos
            if (dataTable.Rows[0]["Maximum"] != DBNull.Value)
            {
                // mostramos los datos
                return Convert.ToInt32(dataTable.Rows[0]["Maximum"]);
            }
            else
            {
                return 0;
            }
        }
    }
}
