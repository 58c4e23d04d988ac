/*
 * Two searches for the hospital whose id is held in Session["hid"]. One counts outpatient visits
 * per doctor by year, month, department and doctor. The other lists discharge records filtered by
 * a country, state, district and location cascade, by disease and by parts of the discharge date.
 * Page_Load fills the country, disease and department lists once, and each cascade handler
 * rebuilds the lower lists and calls disease() with the levels chosen so far. Every query opens
 * its own connection, closes it in finally, and shows exception messages in a label instead of
 * throwing them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;

public partial class Track_outdoor_doctor : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
 {
    /// <summary>
    /// Requests with no hid in session are redirected before any query runs, because every query
    /// below turns Session["hid"] into a number or a parameter.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["hid"] == null)
            {
                Response.Redirect("AccountDeptUserid.aspx");
                return;
            }
            // Lists are filled only on the first request; on later postbacks the dropdowns keep
            // the items and selections they were rendered with, and the cascade handlers update
            // them.
            if (!IsPostBack)
            {
                tbl_show.Visible = false;
                Table3.Visible = true;
                country();
                disease("", "", "", "");
                dept();
                gv_tracking.Visible = false;
                GridView1.Visible = false;
            }
        }
    void disease(string country, string state, string district, string location)
    {
        drpdisease.Items.Clear();
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            con22.Open();
            // The hid is converted with Convert.ToInt32, so a non-numeric session value throws
            // here and is reported in Label1 by the catch below.
            string strSQL22 = "select distinct(disease) from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + "";
            if (country != "")
            {
                strSQL22 = strSQL22 + " and country=@country";
            }
            if (state != "")
            {
                strSQL22 = strSQL22 + " and state=@state";
            }
            if (district != "")
            {
                strSQL22 = strSQL22 + " and district=@district";
            }
            if (location != "")
            {
                strSQL22 = strSQL22 + " and location=@location";
            }

            SqlCommand cmd1 = new SqlCommand(strSQL22, con22);
            cmd1.Parameters.AddWithValue("@country", country);
            cmd1.Parameters.AddWithValue("@state", state);
            cmd1.Parameters.AddWithValue("@district", district);
            cmd1.Parameters.AddWithValue("@location", location);
            SqlDataAdapter ad22 = new SqlDataAdapter();
            DataSet ds22 = new DataSet();
            ad22.SelectCommand = cmd1;
            ad22.Fill(ds22);
            // When nothing matches, the list holds only "No Disease Found" at index 0, and show()
            // treats that exactly like the placeholder: no disease filter.
            if (ds22.Tables[0].Rows.Count > 0)
            {
                drpdisease.DataSource = ds22;              
                drpdisease.DataBind();
                drpdisease.Items.Insert(0, "Patient's disease");
            }
            else { drpdisease.Items.Insert(0, "No Disease Found"); }
        }
        catch (Exception ee)
        {
            // The list was already cleared above the try, so after a failure drpdisease is empty
            // and the message appears in the discharge panel's Label1.
            Label1.Text = ee.Message.ToString();
        }
        finally
        {
            con22.Close();
        }
    }
    /// <summary>
    /// Fills drdwcountry with the hospital's distinct discharge countries and puts a placeholder at
    /// index 0. Unlike disease(), it does not clear the list first, and it is called only on the
    /// first load. Errors go to lblmsg, not Label1.
    /// </summary>
    void country()
    {
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            con22.Open();
            string strSQL22 = "select distinct(country) from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + "";
            SqlCommand cmd1 = new SqlCommand(strSQL22, con22);
            SqlDataAdapter ad22 = new SqlDataAdapter();
            DataSet ds22 = new DataSet();
            ad22.SelectCommand = cmd1;
            ad22.Fill(ds22);
            if (ds22.Tables[0].Rows.Count > 0)
            {
                drdwcountry.DataSource = ds22;
                drdwcountry.DataBind();
                
                drdwcountry.Items.Insert(0, "Patient's Country");
            }
            else { drdwcountry.Items.Insert(0, "No Country Found"); }
        }
        catch (Exception ee)
        {
            lblmsg.Text = ee.Message.ToString();
        }
        finally
        {
            con22.Close();
        }
    }
    /// <summary>
    /// Fills drp_dept with the hospital's active departments (status=1) and puts "All Department"
    /// at index 0. It also seeds drp_doc with a "Doctor" placeholder, so the doctor list has an
    /// index 0 before any department is chosen.
    /// </summary>
    void dept()
	{
        lblmsg.Visible = false;
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        DataSet ds22 = new DataSet();
        
        try
        {
            con22.Open();
            // The placeholder goes in before the query, so drp_doc still has one entry even if the
            // department query fails.
            drp_doc.Items.Insert(0, "Doctor");
            string strSQL22 = "select distinct(deptname) from dept where hid=@hid and status=1";
            SqlDataAdapter ad22 = new SqlDataAdapter(strSQL22, con22);
            ad22.SelectCommand.Parameters.AddWithValue("@hid", Session["hid"].ToString());
            ad22.Fill(ds22, "dept");
            if (ds22.Tables["dept"].Rows.Count > 0)
            {
                drp_dept.DataSource = ds22.Tables["dept"];
                drp_dept.DataBind();

                drp_dept.Items.Insert(0, "All Department");
                drp_dept.Items[0].Attributes.CssStyle.Add(HtmlTextWriterStyle.Color, "Red");
            }
            else
            {
                // With no departments, the only item is "No Department". Choosing it sends that
                // text as @deptname in the handler below, which finds no doctors.
                lblmsg.Visible = true;
           lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;There is No Department in this Hospital" + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
               drp_dept.Items.Insert(0, "No Department");
            }

        }
        catch (Exception eq)
        {
            lblmsg.Visible = true;
           lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + eq.Message.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
        }
        finally
        {
            con22.Close();

        }


    }
    protected void drp_dept_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblmsg.Visible = false;
        drp_doc.Items.Clear();
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            con22.Open();
            DataSet ds22 = new DataSet();
            string strSQL22 = "";
            if (drp_dept.SelectedItem.Text != "All Department")
            {
                strSQL22 = "select docname as dname,odid as did from doctorfees where avail='Yes' and hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + " " +
               "and deptname=@deptname";
            }
            else
            {
                strSQL22 = "select docname as dname,odid as did from doctorfees where avail='Yes' and hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + "";
            }
            
            SqlDataAdapter ad22 = new SqlDataAdapter(strSQL22, con22);
            // @deptname is always added; in the "All Department" branch the query text does not
            // reference it.
            ad22.SelectCommand.Parameters.AddWithValue("@deptname", drp_dept.SelectedItem.Text);
            ad22.Fill(ds22, "doctor");
            if (ds22.Tables["doctor"].Rows.Count > 0)
            {
                drp_doc.DataSource = ds22.Tables["doctor"];
                drp_doc.DataBind();

                // "All Doctor" at index 0 is one of the two markers that btnsearch_Click reads as
                // "no doctor filter".
                drp_doc.Items.Insert(0, "All Doctor");
                drp_doc.Items[0].Attributes.CssStyle.Add(HtmlTextWriterStyle.Color, "Red");
            }
            else
            {
                // An empty result leaves "No Doctor" at index 0, so a later search still runs
                // without a doctor filter.
                drp_doc.Items.Insert(0, "No Doctor");
                lblmsg.Visible = true;
                lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;No Doctors Uploaded in this Department." + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
            }
            
        }
        catch (Exception ee)
        {
            lblmsg.Visible = true;
            lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + ee.Message.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
        }
        finally
        {
            con22.Close();
        }
    }
    /// <summary>
    /// Runs the outpatient count search, and only after a year is chosen (index 0 is the prompt).
    /// The SQL begins with the year condition, and each optional fragment starts with "and" and
    /// ends with a space, so fragments chain in any combination.
    /// </summary>
    protected void btnsearch_Click(object sender, ImageClickEventArgs e)
    {
       gv_tracking.Visible = false;
        if (drp_yr.SelectedIndex != 0)
        {
            lblmsg.Visible = false;
             string dcon22 = common.connect();
            SqlConnection con22 = new SqlConnection(dcon22);
        
           
            try
            {
                con22.Open();
                string strSQL = "select p.*,d.docname " +
                                "from doctorfees d,patientoutd_count p " +
                                "where checking_yr=@yr ";

                // Month index 0 or 1 adds no month clause, and any higher index adds one. For
                // example, month index 3, department "Cardiology" and doctor index 0 give "where
                // checking_yr=@yr and checking_month=@month and p.deptname=@deptname and
                // p.hid=...".
                if (drp_month.SelectedIndex == 0 || drp_month.SelectedIndex == 1)
                {
                    strSQL = strSQL;
                }
                else if (drp_month.SelectedIndex != 0 || drp_month.SelectedIndex != 1)
                {
                    strSQL = strSQL + "and checking_month=@month ";
                }
                // The department filter is skipped for index 0 or the text "All Department". Any
                // other department name filters on p.deptname.
                if (drp_dept.SelectedIndex == 0 || drp_dept.SelectedItem.Text == "All Department")
                {
                    strSQL = strSQL;
                }
                else if (drp_dept.SelectedIndex != 0 || drp_dept.SelectedItem.Text != "All Department")
                {
                    strSQL = strSQL + "and p.deptname=@deptname ";
                }
                // The doctor filter is skipped for index 0, which may be "Doctor", "All Doctor" or
                // "No Doctor", and for the "All Doctor" text. Otherwise p.odid must equal the
                // selected value.
                if (drp_doc.SelectedIndex == 0 || drp_doc.SelectedItem.Text == "All Doctor")
                {
                    strSQL = strSQL;
                }
                else if (drp_doc.SelectedIndex != 0 || drp_doc.SelectedItem.Text != "All Doctor")
                {
                    strSQL = strSQL + "and p.odid=@odid ";
                }

                 // The hospital and join conditions come last so that every filter combination
                 // ends with them. They tie each count row to its doctor's row by hid and odid,
                 // which is where docname comes from.
                 strSQL = strSQL + "and p.hid=" + System.Convert.ToInt32(Session["hid"].ToString()) +
                 " and d.hid=p.hid and d.odid=p.odid";

                 SqlCommand cmd1 = new SqlCommand(strSQL, con22);
                 // The year is matched by item text, while month and doctor are matched by item
                 // value. All four parameters are added whether or not their clause was appended.
                 cmd1.Parameters.AddWithValue("@yr", drp_yr.SelectedItem.Text);
                 cmd1.Parameters.AddWithValue("@month", drp_month.SelectedValue.ToString());
                 cmd1.Parameters.AddWithValue("@deptname", drp_dept.SelectedItem.Text);
                 cmd1.Parameters.AddWithValue("@odid", drp_doc.SelectedValue.ToString());
                 SqlDataAdapter ad22 = new SqlDataAdapter();
                 DataSet ds22 = new DataSet();
                 ad22.SelectCommand = cmd1;
                 ad22.Fill(ds22);
                // Matching rows are shown as every patientoutd_count column plus the doctor's
                // name. An empty result hides the grid and shows a message.
                if (ds22.Tables[0].Rows.Count > 0)
                {
                   gv_tracking.Visible = true;                    
                   gv_tracking.DataSource = ds22;
                   gv_tracking.DataBind();
                }
                else
                {
                    gv_tracking.Visible = false;
                    lblmsg.Visible = true;
                    lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;No Records Found." + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
                }
            }
            catch (Exception ee)
            {
                lblmsg.Visible = true;
                lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + ee.Message.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
            }
            finally
            {
                con22.Close();
            }
        }
        else
        {
            // With no year selected, no query runs and only the prompt is shown.
            lblmsg.Visible = true;
            lblmsg.Text = "<p>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Please Select Years." + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</p>";
        }
    }

    /// <summary>
    /// Shows tbl_show and hides Table3, then returns every dropdown of both searches to index 0 and
    /// clears both message labels. Only selections are reset; the item lists built by the cascade
    /// handlers keep their current contents.
    /// </summary>
    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        tbl_show.Visible = true;
        drp_yr.SelectedIndex = 0;
        drp_month.SelectedIndex = 0;
        drp_dept.SelectedIndex = 0;
        drp_doc.SelectedIndex = 0;
        gv_tracking.Controls.Clear();
        lblmsg.Text = "";
        Label1.Text = "";
        Table3.Visible = false;
        drdwcountry.SelectedIndex = 0;
        drdwstate.SelectedIndex = 0;
        drdwdistrict.SelectedIndex = 0;
        drpLocation.SelectedIndex = 0;
        drpdisease.SelectedIndex = 0;
        DropDownList1.SelectedIndex = 0;
        DropDownList2.SelectedIndex = 0;
        GridView1.Controls.Clear();
    }
    /// <summary>
    /// Does the same reset as ImageButton4_Click, with the visibility reversed: tbl_show is hidden
    /// and Table3 is shown.
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        tbl_show.Visible = false;
        drp_yr.SelectedIndex = 0;
        drp_month.SelectedIndex = 0;
        drp_dept.SelectedIndex = 0;
        drp_doc.SelectedIndex = 0;
        gv_tracking.Controls.Clear();
        lblmsg.Text = "";
        Label1.Text = "";
        Table3.Visible = true;
        drdwcountry.SelectedIndex = 0;
        drdwstate.SelectedIndex = 0;
        drdwdistrict.SelectedIndex = 0;
        drpLocation.SelectedIndex = 0;
        drpdisease.SelectedIndex = 0;
        DropDownList1.SelectedIndex = 0;
        DropDownList2.SelectedIndex = 0;
        GridView1.Controls.Clear();
    }
    /// <summary>
    /// When a country is picked, the state, district and location lists are cleared and reseeded,
    /// so no lower selection from another country remains. Then states are loaded and diseases are
    /// narrowed to that country. Returning to the placeholder resets the lower lists and restores
    /// the full disease list.
    /// </summary>
    protected void drdwcountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label1.Text = "";
        if (drdwcountry.SelectedIndex != 0)
        {
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            drdwstate.Items.Clear();
            drdwdistrict.Items.Clear();
            drpLocation.Items.Clear();
            // The placeholders are inserted before the query, so the lists keep a first item if
            // the query fails. DataBind then replaces the state items, so the state placeholder is
            // inserted again after binding.
            drdwstate.Items.Insert(0, "Patient's State");
            drdwdistrict.Items.Insert(0, "Patient's District");
            drpLocation.Items.Insert(0, "Patient's Location");
            con22.Open();
            string strSQL22 = "select distinct(state) from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + " and country=@country";
            SqlCommand cmd1 = new SqlCommand(strSQL22, con22);
            cmd1.Parameters.AddWithValue("@country", drdwcountry.SelectedItem.Text);
            SqlDataAdapter ad22 = new SqlDataAdapter();
            DataSet ds22 = new DataSet();
            ad22.SelectCommand = cmd1;
            ad22.Fill(ds22);
            if (ds22.Tables[0].Rows.Count > 0)
            {
                drdwstate.DataSource = ds22;                
                drdwstate.DataBind();
                drdwstate.Items.Insert(0, "Patient's State");
            }
            else { drdwstate.Items.Insert(0, "No State Found"); }
            // Diseases are narrowed only after the state list is built; an exception above skips
            // this call, and the disease list keeps its previous contents.
            disease(drdwcountry.SelectedItem.Text, "","","");
        }
        catch (Exception ee)
        {
            Label1.Text = ee.Message.ToString();
        }
        finally
        {
            con22.Close();
        }
        }
        else
        {
            drdwstate.Items.Clear();
            drdwdistrict.Items.Clear();
            drpLocation.Items.Clear();
            drdwstate.Items.Insert(0, "Patient's State");
            drdwdistrict.Items.Insert(0, "Patient's District");
            drpLocation.Items.Insert(0, "Patient's Location");
            disease("", "", "", "");
        }
    }
    /// <summary>
    /// Loads the districts for the chosen country and state, resets the location list, and narrows
    /// diseases to country and state. Going back to index 0 narrows diseases by country alone.
    /// </summary>
    protected void drdwstate_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label1.Text = "";
        if (drdwstate.SelectedIndex != 0)
        {
            string dcon22 = common.connect();
            SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            drdwdistrict.Items.Clear();
            drpLocation.Items.Clear();
            drdwdistrict.Items.Insert(0, "Patient's District");
            drpLocation.Items.Insert(0, "Patient's Location");
            con22.Open();
            string strSQL22 = "select distinct(district) from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + " and country=@country and state=@state";
            SqlCommand cmd1 = new SqlCommand(strSQL22, con22);
            cmd1.Parameters.AddWithValue("@country", drdwcountry.SelectedItem.Text);
            cmd1.Parameters.AddWithValue("@state", drdwstate.SelectedItem.Text);
            SqlDataAdapter ad22 = new SqlDataAdapter();
            DataSet ds22 = new DataSet();
            ad22.SelectCommand = cmd1;
            ad22.Fill(ds22);
            if (ds22.Tables[0].Rows.Count > 0)
            {
                drdwdistrict.DataSource = ds22;                
                drdwdistrict.DataBind();
                drdwdistrict.Items.Insert(0, "Patient's District");
            }
            else { drdwdistrict.Items.Insert(0, "No District Found"); }
            disease(drdwcountry.SelectedItem.Text, drdwstate.SelectedItem.Text, "", "");
        }
        catch (Exception ee)
        {
            Label1.Text = ee.Message.ToString();
        }
        finally
        {
            con22.Close();
        }
        }
        else
        {
            
            drdwdistrict.Items.Clear();
            drpLocation.Items.Clear();
            drdwdistrict.Items.Insert(0, "Patient's District");
            drpLocation.Items.Insert(0, "Patient's Location");
            disease(drdwcountry.SelectedItem.Text, "", "", "");
        }
    }
    /// <summary>
    /// Loads the locations for the chosen country, state and district, and narrows diseases to
    /// those three levels. Index 0 reverts the disease filter to country and state.
    /// </summary>
    protected void drdwdistrict_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label1.Text = "";
        if (drdwdistrict.SelectedIndex != 0)
        {
            string dcon22 = common.connect();
            SqlConnection con22 = new SqlConnection(dcon22);
            try
            {
                drpLocation.Items.Clear();
                drpLocation.Items.Insert(0, "Patient's Location");
                con22.Open();
                string strSQL22 = "select distinct(location) from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + " and country=@country and state=@state and district=@district";
                SqlCommand cmd1 = new SqlCommand(strSQL22, con22);
                cmd1.Parameters.AddWithValue("@country", drdwcountry.SelectedItem.Text);
                cmd1.Parameters.AddWithValue("@state", drdwstate.SelectedItem.Text);
                cmd1.Parameters.AddWithValue("@district", drdwdistrict.SelectedItem.Text);
                SqlDataAdapter ad22 = new SqlDataAdapter();
                DataSet ds22 = new DataSet();
                ad22.SelectCommand = cmd1;
                ad22.Fill(ds22);
                if (ds22.Tables[0].Rows.Count > 0)
                {
                    drpLocation.DataSource = ds22;
                   
                    drpLocation.DataBind();
                    drpLocation.Items.Insert(0, "Patient's Location");
                }
                else { drpLocation.Items.Insert(0, "No Location"); }
                disease(drdwcountry.SelectedItem.Text, drdwstate.SelectedItem.Text, drdwdistrict.SelectedItem.Text,"");
                }
                catch (Exception ee)
                {
                Label1.Text = ee.Message.ToString();
                }
             finally
              {
            con22.Close();
              }
        }
        else
        {
            drpLocation.Items.Clear();
            drpLocation.Items.Insert(0, "Patient's Location");
            disease(drdwcountry.SelectedItem.Text, drdwstate.SelectedItem.Text, "", "");
        }
    }
    /// <summary>
    /// Has no list of its own to load; it only narrows the disease list to all four levels, or to
    /// three when location returns to the placeholder.
    /// </summary>
    protected void drpLocation_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label1.Text = "";
        if (drpLocation.SelectedIndex != 0)
        {
            disease(drdwcountry.SelectedItem.Text, drdwstate.SelectedItem.Text, drdwdistrict.SelectedItem.Text, drpLocation.SelectedItem.Text);
        }
        else
        {
            disease(drdwcountry.SelectedItem.Text, drdwstate.SelectedItem.Text, drdwdistrict.SelectedItem.Text, "");
        }
    }
    /// <summary>
    /// Runs the discharge search with the current selections.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        show();
        
    }
    /// <summary>
    /// Lists this hospital's discharge rows. The address is built as
    /// country/state/district/location, an empty discharge_cause shows as "Not Mentioned", and an
    /// empty discharge_dt shows as "Admitted". Each dropdown left at index 0 adds no filter, and
    /// that includes "No Disease Found".
    /// </summary>
    void show()
    {
        GridView1.Controls.Clear();
        GridView1.Visible = false;
        Label1.Text = "";
        string dcon22 = common.connect();
        SqlConnection con22 = new SqlConnection(dcon22);
        try
        {
            con22.Open();
            string strSQL22 = "select (country+'/'+state+'/'+district+'/'+location) as address,disease,(case when discharge_cause='' then 'Not Mentioned' else discharge_cause end) as discharge_cause,(case when discharge_dt='' then 'Admitted' else discharge_dt end) as discharge_dt,hid,pid from patient_discharge_details where hid=" + System.Convert.ToInt32(Session["hid"].ToString()) + "";
            string dt = "";
            // discharge_dt is matched as text with LIKE. With both date lists set, the value must
            // end in the DropDownList2 text, a space, then the DropDownList1 text; for example "X"
            // and "Y" give "%X Y". With only DropDownList1 set it must end in that text; with only
            // DropDownList2 set it must start with it.
            if (DropDownList1.SelectedIndex != 0)
            {
                if (DropDownList2.SelectedIndex != 0)
                {
                    strSQL22 = strSQL22 + " and discharge_dt like @dt";
                    dt = "%" + DropDownList2.SelectedItem.Text + " " + DropDownList1.SelectedItem.Text;
                }
                else
                {
                    strSQL22 = strSQL22 + " and discharge_dt like @dt";
                    dt = "%" + DropDownList1.SelectedItem.Text;
                }
            }
            else if (DropDownList2.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and discharge_dt like @dt";
                dt = DropDownList2.SelectedItem.Text + "%";

            }

            if (drdwcountry.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and country=@country";
            }
            if (drdwstate.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and state=@state";
            }
            if (drdwdistrict.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and district=@district";
            }
            if (drpLocation.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and location=@location";
            }
            if (drpdisease.SelectedIndex != 0)
            {
                strSQL22 = strSQL22 + " and disease=@disease";
            }
            // All six parameters are always added. A parameter whose clause was skipped is
            // declared but not referenced, so its value, even a placeholder text, does not filter
            // anything.
            SqlDataAdapter ad22 = new SqlDataAdapter(strSQL22, con22);
            ad22.SelectCommand.Parameters.AddWithValue("@dt", dt);
            ad22.SelectCommand.Parameters.AddWithValue("@country", drdwcountry.SelectedItem.Text);
            ad22.SelectCommand.Parameters.AddWithValue("@state", drdwstate.SelectedItem.Text);
            ad22.SelectCommand.Parameters.AddWithValue("@district", drdwdistrict.SelectedItem.Text);
            ad22.SelectCommand.Parameters.AddWithValue("@location", drpLocation.SelectedItem.Text);
            ad22.SelectCommand.Parameters.AddWithValue("@disease", drpdisease.SelectedItem.Text);
            DataSet ds22 = new DataSet();
            ad22.Fill(ds22);
            if (ds22.Tables[0].Rows.Count > 0)
            {
                GridView1.Visible = true;
                GridView1.DataSource = ds22;               
                GridView1.DataBind();
            }
            else { GridView1.Controls.Clear(); Label1.Text = "No Records Found"; }
        }
        catch (Exception ee)
        {
            Label1.Text = ee.Message.ToString();
        }
        finally
        {
            con22.Close();
        }
    }
    /// <summary>
    /// The grid is not stored between requests, so changing the page sets PageIndex first and then
    /// calls show(), which queries and binds again; the grid then renders the requested page of the
    /// fresh result.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        show();
    }
}
