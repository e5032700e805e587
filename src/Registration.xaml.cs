/*
 * A WPF window that redeems a product key typed into the keys box against a Keys table in SQL
 * Server. On success it writes the key's details into a local XML file, marks the key as used in
 * the database, then opens the Thanks window and closes itself. A single connection field is
 * shared by every query and is opened and closed around each step.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Diagnostics;
using System.Windows.Threading;
using System.Net.NetworkInformation;
namespace ValneVia
{
   public partial class Registration : Window
    {
       SqlConnection con = new SqlConnection("Data Source=keys.db.example; Initial Catalog=keysdb; User ID=<db-user>; Password='<db-password>';Connect Timeout=20000; pooling='true';Max Pool Size=1024; MultipleActiveResultSets=True");
       string Flagc = "B";
       string fileact = AppDomain.CurrentDomain.BaseDirectory + "Sys_auth.xml";
       DateTime Expdate = DateTime.Now.AddYears(1);
       /// <summary>
       /// Holds the activation record that a successful redemption rewrites.
       /// </summary>
       string authpath = @"C:\ValneVia\Playlist\Sys_auth.xml";
        public Registration() 
        {
            InitializeComponent();
        }


        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://ssl.clickbank.net/order/orderform.html?time=1405116180&vvvv=62756c6c736f6674&item=8&cbskin=6164&vvar=cbskin%3D6164");
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws when the left button is not pressed, and the empty catch ignores
            // that.
            try { DragMove(); }
            catch (Exception ex) { }
        }
        
     /// <summary>
     /// Any exception during lookup, file update or database update ends this handler without
     /// showing a message.
     /// </summary>
     private void Image_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                    DataSet ds = new DataSet();
                    int flag = 0;
                    con.Open();
                    // Only unused rows (Status 0) are returned, newest first, so the loop below
                    // tries the latest matching key first.
                    SqlCommand cmd = new SqlCommand("Select * from Keys where Status=0 and Keys=@key order by Created_on desc", con);
                    cmd.Parameters.AddWithValue("@key", keys.Text.Trim());
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    con.Close();
                    string p = fileact;
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // This re-check uses exact, case-sensitive string equality, while SQL
                            // equality may ignore case or trailing spaces depending on collation.
                            // A row that differs only that way leaves flag at 0.
                            if (keys.Text.Trim() == ds.Tables[0].Rows[i]["Keys"].ToString() && ds.Tables[0].Rows[i]["Status"].ToString() == "0")
                            {
                                flag = 1;
                                string key = ds.Tables[0].Rows[i]["Keys"].ToString();
                                XmlDocument doc = new XmlDocument();
                                // A null resolver stops the load from fetching external DTDs or
                                // entities.
                                doc.XmlResolver = null;
                                doc.Load(authpath);
                                // The path is relative to the document, so the root element must
                                // be Record; every Code child under it is overwritten.
                                XmlNodeList nodeList = doc.SelectNodes("Record/Code");
                                foreach (XmlElement node in nodeList)
                                {
                                    node.SelectSingleNode("ActivationCode").InnerText = key;
                                    // The format gives a two-digit day, the culture's abbreviated
                                    // month name and a four-digit year, joined by hyphens.
                                    node.SelectSingleNode("Date").InnerText = Convert.ToDateTime(ds.Tables[0].Rows[i]["Created_on"]).ToString("dd-MMM-yyyy");
                                    node.SelectSingleNode("IsUsed").InnerText = "1";
                                }
                                // The file is saved before the database update, so a failing
                                // update leaves the file showing the key as used while its row
                                // still has Status 0.
                                doc.Save(authpath);
                                con.Open();
                                // This marks every row with this key as used, not only the row
                                // that was read.
                                SqlCommand cmm = new SqlCommand("Update Keys set Status=1 where Keys=@key", con);
                                cmm.Parameters.AddWithValue("@key", key);
                                cmm.ExecuteNonQuery();
                                Flagc = "A";
                                con.Close();
                                Thanks aa = new Thanks();
                                aa.Show();
                                this.Close();
                                // Stops after the first redeemed row, because this window has
                                // already been closed.
                                break;
                            }
                        }
                    }
                    else
                    {
                        try { WPFMessageBox.MessageBox.ShowInformation("This Product key has Invalid. Please contact Northwind Software Support Centre!!!", "Northwind Safe", false, MessageBoxOptions.None); }
                        catch (Exception waaa) { System.Windows.MessageBox.Show("This Product key has Invalid. Please contact Northwind Software Support Centre!!!"); }
                    }
                    if (flag == 0)
                    {
                        try { WPFMessageBox.MessageBox.ShowInformation("This Product key has Invalid. Please contact Northwind Software Support Centre!!!", "Northwind Safe", false, MessageBoxOptions.None); }
                        catch (Exception waaa) { System.Windows.MessageBox.Show("This Product key has Invalid. Please contact Northwind Software Support Centre!!!"); }
                    }
            }
            catch (Exception ex) { }
            
        }

        public void exit_Click(object sender, EventArgs e)
        {
            this.Close();
        } 
    }
}
