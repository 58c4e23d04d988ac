<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="track_outdoor_doctor.aspx.cs" Inherits="Track_outdoor_doctor" %>
<%@ Register Src="header_admin.ascx" TagName="header_admin" TagPrefix="uc1" %>
<%@ Register Src="username.ascx" TagName="username" TagPrefix="uc2" %>
<%@ Register Src="footer.ascx" TagName="footer" TagPrefix="uc3" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Track Outpatients and Discharges</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:header_admin ID="Header_admin1" runat="server" />
        <asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="images/blank.gif" AlternateText="Outpatients per doctor" OnClick="ImageButton3_Click" />
        <asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="images/blank.gif" AlternateText="Discharged patients" OnClick="ImageButton4_Click" />
        <uc2:username ID="UserName1" runat="server" />
        <table id="Table3" runat="server">
            <tr>
                <td>
                    <asp:DropDownList ID="drp_yr" runat="server">
                        <asp:ListItem>Year</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem>
                    </asp:DropDownList>
                    <asp:DropDownList ID="drp_month" runat="server">
                        <asp:ListItem>Month</asp:ListItem>
                        <asp:ListItem>All Months</asp:ListItem>
                        <asp:ListItem Value="1">January</asp:ListItem>
                        <asp:ListItem Value="2">February</asp:ListItem>
                        <asp:ListItem Value="3">March</asp:ListItem>
                        <asp:ListItem Value="4">April</asp:ListItem>
                        <asp:ListItem Value="5">May</asp:ListItem>
                        <asp:ListItem Value="6">June</asp:ListItem>
                        <asp:ListItem Value="7">July</asp:ListItem>
                        <asp:ListItem Value="8">August</asp:ListItem>
                        <asp:ListItem Value="9">September</asp:ListItem>
                        <asp:ListItem Value="10">October</asp:ListItem>
                        <asp:ListItem Value="11">November</asp:ListItem>
                        <asp:ListItem Value="12">December</asp:ListItem>
                    </asp:DropDownList>
                    <asp:DropDownList ID="drp_dept" runat="server" AutoPostBack="true" DataTextField="deptname" OnSelectedIndexChanged="drp_dept_SelectedIndexChanged" />
                    <asp:DropDownList ID="drp_doc" runat="server" DataTextField="dname" DataValueField="did" />
                    <asp:ImageButton ID="btnsearch" runat="server" ImageUrl="images/blank.gif" AlternateText="Search visits" OnClick="btnsearch_Click" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:GridView ID="gv_tracking" runat="server" />
                    <asp:Label ID="lblmsg" runat="server" />
                </td>
            </tr>
        </table>
        <table id="tbl_show" runat="server">
            <tr>
                <td>
                    <span id="country1" runat="server">Place</span>
                    <asp:DropDownList ID="drdwcountry" runat="server" AutoPostBack="true" DataTextField="country" OnSelectedIndexChanged="drdwcountry_SelectedIndexChanged" />
                    <asp:DropDownList ID="drdwstate" runat="server" AutoPostBack="true" DataTextField="state" OnSelectedIndexChanged="drdwstate_SelectedIndexChanged">
                        <asp:ListItem>Patient's State</asp:ListItem>
                    </asp:DropDownList>
                    <asp:DropDownList ID="drdwdistrict" runat="server" AutoPostBack="true" DataTextField="district" OnSelectedIndexChanged="drdwdistrict_SelectedIndexChanged">
                        <asp:ListItem>Patient's District</asp:ListItem>
                    </asp:DropDownList>
                    <asp:DropDownList ID="drpLocation" runat="server" AutoPostBack="true" DataTextField="location" OnSelectedIndexChanged="drpLocation_SelectedIndexChanged">
                        <asp:ListItem>Patient's Location</asp:ListItem>
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td>
                    <span id="country2" runat="server">Disease</span>
                    <asp:DropDownList ID="drpdisease" runat="server" DataTextField="disease" />
                    <span id="country3" runat="server">Discharged in</span>
                    <asp:DropDownList ID="DropDownList1" runat="server">
                        <asp:ListItem>Year</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem>
                    </asp:DropDownList>
                    <asp:DropDownList ID="DropDownList2" runat="server">
                        <asp:ListItem>Month</asp:ListItem><asp:ListItem>Jan</asp:ListItem><asp:ListItem>Feb</asp:ListItem><asp:ListItem>Mar</asp:ListItem><asp:ListItem>Apr</asp:ListItem><asp:ListItem>May</asp:ListItem><asp:ListItem>Jun</asp:ListItem><asp:ListItem>Jul</asp:ListItem><asp:ListItem>Aug</asp:ListItem><asp:ListItem>Sep</asp:ListItem><asp:ListItem>Oct</asp:ListItem><asp:ListItem>Nov</asp:ListItem><asp:ListItem>Dec</asp:ListItem>
                    </asp:DropDownList>
                    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/blank.gif" AlternateText="Show discharged patients" OnClick="ImageButton1_Click" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:GridView ID="GridView1" runat="server" AllowPaging="true" PageSize="3" OnPageIndexChanging="GridView1_PageIndexChanging" />
                    <asp:Label ID="Label1" runat="server" />
                </td>
            </tr>
        </table>
        <uc3:footer ID="Footer1" runat="server" />
    </form>
</body>
</html>
