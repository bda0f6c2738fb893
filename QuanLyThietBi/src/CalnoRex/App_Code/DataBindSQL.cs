using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

namespace CalnoRex.App_Code
{
    /// <summary>
    /// Provides methods for data access process
    /// </summary>
    public class DataBindSQL
    {
        public DataBindSQL()
        {
            // hàm dựng
        }

        /// <summary>
        /// Hàm set table trả về khi thực hiệc 1 câu SQL
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns>Hàm set table trả về khi thực hiệc 1 câu SQL</returns>	
        public static DataTable QueryToDataTable(string strSQL)
        {
            DataTable objTableTo = new DataTable();
            SqlConnection DataConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);


            try
            {
                DataConnection.Open();

                SqlDataAdapter DataAdapter = new SqlDataAdapter(strSQL, DataConnection);
                DataSet DataSet = new DataSet();
                DataAdapter.Fill(DataSet, "GetData");
                objTableTo = DataSet.Tables[0];

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }

            finally
            {
                DataConnection.Close();
            }

            return objTableTo;
        }
        /// <summary>
        /// Hàm set table trả về khi thực hiệc 1 Thông kê
        /// </summary>
        /// <returns></returns>	
        public DataTable TableThongKe()
        {
            DataTable dt = new DataTable();
            using (SqlConnection cnn = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString))
            {
                try
                {
                    cnn.Open();
                    DataSet myDataSet = new DataSet();
                    SqlCommand myCommand = new SqlCommand("spThongKe_Edit", cnn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter myDataAdapter = new SqlDataAdapter(myCommand);
                    myDataAdapter.Fill(myDataSet);
                    dt = myDataSet.Tables[0];
                }
                finally
                {
                    if (cnn.State == ConnectionState.Open)
                        cnn.Close();
                    cnn.Dispose();
                }
            }
            return dt;
        }
    }
}
