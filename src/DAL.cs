using System;
using System.Collections;
using System.Data;
using System.Web.Configuration;
using MySqlConnector;

namespace TelmeVio
{
    /// <summary>
    /// Runs stored procedures on the database of the "TelmeVio" connection string in Web.config,
    /// with each Hashtable entry as a parameter.
    /// </summary>
    public class DAL
    {
        /// <summary>
        /// Returns the first column of the first row the procedure selects, such as a new row's id.
        /// </summary>
        public int execute_sprc_with_return(string procedure, Hashtable parameters)
        {
            using (MySqlConnection connection = Open())
            {
                return Convert.ToInt32(Command(connection, procedure, parameters).ExecuteScalar());
            }
        }

        public void execute_sprc(string procedure, Hashtable parameters)
        {
            using (MySqlConnection connection = Open())
            {
                Command(connection, procedure, parameters).ExecuteNonQuery();
            }
        }

        private static MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(
                WebConfigurationManager.ConnectionStrings["TelmeVio"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static MySqlCommand Command(MySqlConnection connection, string procedure, Hashtable parameters)
        {
            MySqlCommand command = new MySqlCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;
            foreach (DictionaryEntry parameter in parameters)
            {
                command.Parameters.AddWithValue((string)parameter.Key, parameter.Value);
            }
            return command;
        }
    }
}
