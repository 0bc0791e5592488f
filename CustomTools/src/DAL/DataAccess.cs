/*
 * Runs the stored procedures that store, look up, change and remove message records through OLE
 * DB. Each record arrives as a dbconstants object, and the connection comes from the caller. Every
 * method opens the given connection, builds a stored-procedure command, binds values and executes
 * it, then closes the connection on both the success and the failure path, so the caller must pass
 * it in closed. save, update and delete log the stack trace and rethrow, while showgrd only logs.
 * fetch and showgrd both return a data set held in the shared ds field.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DAL
{
    public class DataAccess
    {
        OleDbConnection con = new OleDbConnection();

        /// <summary>
        /// Holds the data set last returned by fetch or showgrd; each query replaces it, so a
        /// returned set belongs to the caller only until the next query on this instance.
        /// </summary>
        DataSet ds = new DataSet();
        public DataAccess()
        {
        }
        //----------------common function for save data------------------
        public void save(dbconstants objconst,OleDbConnection con)
        {

            try
            {
                // Open throws if the connection is already open, so it must arrive closed; the
                // catch below closes it again so the next call can reopen it.
                con.Open();
                OleDbCommand cmd = new OleDbCommand("save_content", con);
                cmd.CommandType = CommandType.StoredProcedure;

                // The OLE DB provider binds stored-procedure parameters by position, not by name,
                // so these ten Add calls must stay in the procedure's parameter order. A string as
                // the second argument selects the name-and-value constructor; the Value set on the
                // next line replaces it, and the parameter type is taken from that value.
                OleDbParameter par1 = cmd.Parameters.Add(new OleDbParameter("@msgkey1", OleDbType.VarChar.ToString()));
                par1.Value = objconst.Key1;

                OleDbParameter par2 = cmd.Parameters.Add(new OleDbParameter("@msgkey2", OleDbType.VarChar.ToString()));
                par2.Value = objconst.Key2;

                OleDbParameter par3 = cmd.Parameters.Add(new OleDbParameter("@msgkey3", OleDbType.VarChar.ToString()));
                par3.Value = objconst.Key3;

                OleDbParameter par4 = cmd.Parameters.Add(new OleDbParameter("@msgkey4", OleDbType.VarChar.ToString()));
                par4.Value = objconst.Key4;

                OleDbParameter par5 = cmd.Parameters.Add(new OleDbParameter("@msgkey5", OleDbType.VarChar.ToString()));
                par5.Value = objconst.Key5;

                OleDbParameter par6 = cmd.Parameters.Add(new OleDbParameter("@msgkey6", OleDbType.VarChar.ToString()));
                par6.Value = objconst.Key6;                

                OleDbParameter par7 = cmd.Parameters.Add(new OleDbParameter("@msgname", OleDbType.VarChar.ToString()));
                par7.Value = objconst.ItemName;

                OleDbParameter par8 = cmd.Parameters.Add(new OleDbParameter("@msgpath", OleDbType.VarChar.ToString()));
                par8.Value = objconst.Path;

                OleDbParameter par9 = cmd.Parameters.Add(new OleDbParameter("@content",OleDbType.VarChar.ToString()));
                par9.Value = objconst.Message;

                OleDbParameter par10 = cmd.Parameters.Add(new OleDbParameter("@msgtype", OleDbType.VarChar.ToString()));
                par10.Value = objconst.ItemType;

                // No rows are read back; the call either completes or throws into the catch.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                log.writetolog(e.StackTrace);
                // The caller is told of the failure, so it does not take it for success.
                con.Close();
                // A bare throw rethrows the same exception with its original stack, after the
                // connection is already closed.
                throw;
            }
            con.Close();
        }
        //-----------------user defined function----------------
        public DataSet fetch(dbconstants objvar, OleDbConnection con)
        {
            try
            {
                con.Open();
                OleDbCommand cmd = new OleDbCommand("fetchkey", con);
                cmd.CommandType = CommandType.StoredProcedure;
                
                // Only Path is sent, so the lookup depends on that one field and the other fields
                // of objvar play no part.
                OleDbParameter parms = cmd.Parameters.Add(new OleDbParameter("@msgpath", OleDbType.VarChar.ToString()));
                parms.Value = objvar.Path;

                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Each query fills a data set of its own, so rows of an earlier call do not mix in.
                ds = new DataSet();
                // Fill runs the command and copies the rows into a table named keys, which is
                // where the result is found in the returned set.
                da.Fill(ds, "keys");
            }
            catch (Exception e)
            {
                log.writetolog(e.StackTrace);
                con.Close();
                throw;
            }
            con.Close();
            // The rows were copied by Fill, so the set stays readable after the connection is
            // closed.
            return ds;
        }

        //-----------------user defined function----------------
        public void update(dbconstants objedit,OleDbConnection con)
        {
            try
            {
                con.Open();
                OleDbCommand cmd = new OleDbCommand("editkey", con);
                cmd.CommandType = CommandType.StoredProcedure;

                OleDbParameter par1 = cmd.Parameters.Add(new OleDbParameter("@msgkey1", OleDbType.VarChar.ToString()));
                par1.Value = objedit.Key1;

                OleDbParameter par2 = cmd.Parameters.Add(new OleDbParameter("@msgkey2", OleDbType.VarChar.ToString()));
                par2.Value = objedit.Key2;

                OleDbParameter par3 = cmd.Parameters.Add(new OleDbParameter("@msgkey3", OleDbType.VarChar.ToString()));
                par3.Value = objedit.Key3;

                OleDbParameter par4 = cmd.Parameters.Add(new OleDbParameter("@msgkey4", OleDbType.VarChar.ToString()));
                par4.Value = objedit.Key4;

                OleDbParameter par5 = cmd.Parameters.Add(new OleDbParameter("@msgkey5", OleDbType.VarChar.ToString()));
                par5.Value = objedit.Key5;

                OleDbParameter par6 = cmd.Parameters.Add(new OleDbParameter("@msgkey6", OleDbType.VarChar.ToString()));
                par6.Value = objedit.Key6;                

                OleDbParameter par7 = cmd.Parameters.Add(new OleDbParameter("@msgname", OleDbType.VarChar.ToString()));
                par7.Value = objedit.ItemName;

                // Named @nmsgpath here but @msgpath in save; with positional binding only its
                // place in the list counts.
                OleDbParameter par8 = cmd.Parameters.Add(new OleDbParameter("@nmsgpath", OleDbType.VarChar.ToString()));
                par8.Value = objedit.Path;

                OleDbParameter par9 = cmd.Parameters.Add(new OleDbParameter("@content",OleDbType.VarChar.ToString()));
                par9.Value = objedit.Message;

                OleDbParameter par10 = cmd.Parameters.Add(new OleDbParameter("@msgtype",OleDbType.VarChar.ToString()));
                par10.Value = objedit.ItemType;

                // The eleventh and last value, typed explicitly as an integer; a dbconstants whose
                // MsgID was never set sends 0.
                OleDbParameter par11 = cmd.Parameters.Add(new OleDbParameter("@msgid",OleDbType.Integer));
                par11.Value = objedit.MsgID;

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                log.writetolog(e.StackTrace);
                con.Close();
                throw;
            }
            con.Close();
        }

        /// <summary>
        /// Removes by Path alone; no other field of objconst is sent.
        /// </summary>
        public void delete(dbconstants objconst,OleDbConnection con)
        {
            
            try
            {
                con.Open();
                OleDbCommand cmd = new OleDbCommand("delete_msg", con);
                cmd.CommandType = CommandType.StoredProcedure;

                // This overload takes a real OleDbType, so the type is VarChar instead of being
                // inferred from the value.
                OleDbParameter par4 = cmd.Parameters.Add(new OleDbParameter("@msgpath", OleDbType.VarChar));
                par4.Value = objconst.Path;

                cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                log.writetolog(e.StackTrace);
                con.Close();
                throw;
            }
            con.Close();
        }
        //-------------user defined function--------------
        public DataSet showgrd(string keystr,OleDbConnection con)
        {
            try
            {

                con.Open();
                OleDbCommand cmd = new OleDbCommand("getdata", con);
                // Bound before CommandType is set; both take effect only when Fill runs the
                // command. The declared length is 50.
                OleDbParameter pars = cmd.Parameters.Add(new OleDbParameter("@msgkey", OleDbType.VarChar, 50));
                pars.Value = keystr;

                cmd.CommandType = CommandType.StoredProcedure;
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                da.Fill(ds, "data");
            }
            catch (Exception e)
            {
                // Unlike the other methods the error is only logged. The caller then gets a new
                // empty set if the failure came during Fill, or the previous call's set if Open
                // failed first.
                log.writetolog(e.StackTrace);
            }
            con.Close();
            return ds;
        }
    }
}
