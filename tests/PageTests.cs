// Tests of the outpatient and discharge tracking page, each through the page as a user runs it.
// Sample data: db/sample.sql, hospitals 1 and 2.
public class PageTests
{
    /// <summary>
    /// Both sides are sorted before comparing, so only the order of items is ignored while
    /// duplicates still count.
    /// </summary>
    static void Same(IEnumerable<string> expected, IEnumerable<string> actual) =>
        Assert.Equal(expected.Order(), actual.Order());

    [Fact]
    public void SignInGateSendsToTheSignInAndOpensThePageForTheHospital()
    {
        var browser = new Browser().Open("Track_outdoor_doctor.aspx");
        // A visit without a session is redirected to the sign-in page.
        Assert.Equal("/AccountDeptUserid.aspx", browser.Address.AbsolutePath);

        // Address now points at the sign-in page, so the hid and the button are posted to it.
        browser.Post(("hid", "2"), ("signin", "Sign in"));
        Assert.Equal("/Track_outdoor_doctor.aspx", browser.Address.AbsolutePath);
        Assert.Contains("Signed in as hospital 2", browser.Html);
    }

    [Fact]
    public void FirstViewShowsTheHospitalsActiveDepartmentsCountriesAndDiseases()
    {
        var browser = Browser.SignedIn("1");
        Assert.Contains("<h1>Hospital Administration</h1>", browser.Html);
        Assert.Contains("Signed in as hospital 1", browser.Html);
        Assert.Contains("Outpatient and discharge tracking", browser.Html);
        // The discharge filters are not rendered in the first view.
        Assert.DoesNotContain("drdwcountry", browser.Html);
        Assert.Equal("All Department", browser.Texts("drp_dept")[0]);
        // The first option is the catch-all entry, and the rest are compared without regard to
        // order.
        Same(["Cardiology", "Dermatology", "Orthopaedics"], browser.Texts("drp_dept")[1..]);

        // The discharge view's lists were filled by the first load.
        browser.Click("ImageButton4");
        Assert.Equal("Patient's Country", browser.Texts("drdwcountry")[0]);
        Same(["India", "Nepal"], browser.Texts("drdwcountry")[1..]);
        Same(["Cholera", "Dengue", "Malaria", "Typhoid"], browser.Texts("drpdisease")[1..]);
    }

    [Fact]
    public void ChoosingADepartmentListsItsAvailableDoctors()
    {
        var browser = Browser.SignedIn("1").Choose("drp_dept", "Cardiology");
        Assert.Equal("All Doctor", browser.Texts("drp_doc")[0]);
        // Values are paired with texts so the test also checks the doctor ids that the search
        // posts.
        Same(["1:Dr. Asha Rao", "2:Dr. Vikram Shah"], browser.Options("drp_doc")[1..].Select(o => o.Value + ":" + o.Text));

        browser.Choose("drp_dept", "Orthopaedics");
        Assert.Equal(["All Doctor", "Dr. Meena Iyer"], browser.Texts("drp_doc"));

        browser.Choose("drp_dept", "All Department");
        Same(["Dr. Asha Rao", "Dr. Vikram Shah", "Dr. Meena Iyer"], browser.Texts("drp_doc")[1..]);

        browser.Choose("drp_dept", "Dermatology");
        // A department with no doctors leaves only a placeholder option and shows a message.
        Assert.Equal(["No Doctor"], browser.Texts("drp_doc"));
        Assert.Contains("No Doctors Uploaded in this Department.", browser.Html);
    }

    [Fact]
    public void VisitCountsFollowYearMonthDepartmentAndDoctor()
    {
        var browser = Browser.SignedIn("1").Click("btnsearch");
        // Searching without a year shows the validation message instead of a grid.
        Assert.Contains("Please Select Years.", browser.Html);

        browser.Click("btnsearch", ("drp_yr", "2025"), ("drp_month", "All Months"));
        // The last two cells of each row hold a count and a doctor name.
        Same(["42 Dr. Asha Rao", "37 Dr. Asha Rao", "18 Dr. Vikram Shah"], browser.Rows("gv_tracking").Select(r => r[^2] + " " + r[^1]));

        // The department is chosen first so that drp_doc lists that department's doctors when
        // doctor 1 and month 3 are posted.
        browser.Choose("drp_dept", "Cardiology").Click("btnsearch", ("drp_yr", "2025"), ("drp_month", "3"), ("drp_doc", "1"));
        Assert.Equal(["42 Dr. Asha Rao"], browser.Rows("gv_tracking").Select(r => r[^2] + " " + r[^1]));

        // The month and doctor come from the previous render, and a year with no visits shows the
        // empty message.
        browser.Click("btnsearch", ("drp_yr", "2026"));
        Assert.Empty(browser.Rows("gv_tracking"));
        Assert.Contains("No Records Found.", browser.Html);
    }

    [Fact]
    public void ImageButtonsSwitchViewsAndResetEveryFilter()
    {
        var browser = Browser.SignedIn("1").Choose("drp_dept", "Cardiology").Click("ImageButton4", ("drp_yr", "2025"));
        // Switching to the discharge view hides the visit filters, including the year posted with
        // the click.
        Assert.DoesNotContain("drp_yr", browser.Html);

        // Switching back resets the visit filters to their placeholders, even after a department
        // was chosen earlier.
        browser.Choose("drdwcountry", "India").Click("ImageButton3", ("DropDownList1", "2025"));
        Assert.DoesNotContain("drdwcountry", browser.Html);
        Assert.Equal("Year", browser.Selected("drp_yr"));
        Assert.Equal("All Department", browser.Selected("drp_dept"));

        browser.Click("ImageButton4");
        Assert.Equal("Patient's Country", browser.Selected("drdwcountry"));
        // The discharge year posted before the switch is not kept either.
        Assert.Equal("Year", browser.Selected("DropDownList1"));
    }

    [Fact]
    public void PlaceCascadeFillsTheNextListAndNarrowsTheDiseases()
    {
        var browser = Browser.SignedIn("1").Click("ImageButton4").Choose("drdwcountry", "India");
        // Choosing a country fills its states and narrows the diseases to those recorded there.
        Same(["Patient's State", "Kerala", "Karnataka"], browser.Texts("drdwstate"));
        Same(["Patient's disease", "Dengue", "Malaria", "Typhoid"], browser.Texts("drpdisease"));

        // The district list is filled only after the state is chosen, which is why the choices
        // chain in this order.
        browser.Choose("drdwstate", "Kerala").Choose("drdwdistrict", "Ernakulam");
        Same(["Patient's Location", "Kochi", "Aluva"], browser.Texts("drpLocation"));
        Same(["Patient's disease", "Dengue", "Typhoid"], browser.Texts("drpdisease"));

        browser.Choose("drpLocation", "Aluva");
        Assert.Equal(["Patient's disease", "Typhoid"], browser.Texts("drpdisease"));

        // Resetting the state to its placeholder empties the lists below it and widens the
        // diseases back to the country's.
        browser.Choose("drdwstate", "Patient's State");
        Assert.Equal(["Patient's District"], browser.Texts("drdwdistrict"));
        Assert.Equal(["Patient's Location"], browser.Texts("drpLocation"));
        Same(["Patient's disease", "Dengue", "Malaria", "Typhoid"], browser.Texts("drpdisease"));

        browser.Choose("drdwcountry", "Patient's Country");
        Same(["Patient's disease", "Cholera", "Dengue", "Malaria", "Typhoid"], browser.Texts("drpdisease"));
    }

    [Fact]
    public void DischargeListFiltersByDatePlaceAndDisease()
    {
        var browser = Browser.SignedIn("1").Click("ImageButton4").Choose("drdwcountry", "India").Choose("drdwstate", "Kerala")
            .Click("ImageButton1", ("DropDownList1", "2025"), ("DropDownList2", "Mar"));
        // Each row reads place path, disease, outcome, month and year, then two numbers.
        Same(["India/Kerala/Ernakulam/Kochi|Dengue|Recovered|Mar 2025|1|1", "India/Kerala/Ernakulam/Aluva|Typhoid|Not Mentioned|Mar 2025|1|2"],
            browser.Rows("GridView1").Select(r => string.Join("|", r)));

        // The year stays at 2025 because the page rendered it selected, so only the month and the
        // disease change.
        browser.Click("ImageButton1", ("DropDownList2", "Jan"), ("drpdisease", "Malaria"));
        Assert.Equal(["3"], browser.Rows("GridView1").Select(r => r[^1]));

        // The Year and Month placeholders remove the date filter, and this row shows Admitted in
        // its date cell.
        browser.Choose("drdwcountry", "Nepal").Click("ImageButton1", ("DropDownList1", "Year"), ("DropDownList2", "Month"));
        Assert.Equal(["Nepal/Bagmati/Kathmandu/Thamel|Cholera|Recovered|Admitted|1|5"], browser.Rows("GridView1").Select(r => string.Join("|", r)));

        browser.Click("ImageButton1", ("DropDownList1", "2026"));
        Assert.Empty(browser.Rows("GridView1"));
        Assert.Contains("No Records Found", browser.Html);
    }

    [Fact]
    public void PagingShowsTheNextRowsOfTheSameList()
    {
        var browser = Browser.SignedIn("1").Click("ImageButton4").Click("ImageButton1");
        var first = browser.Rows("GridView1").Select(r => r[^1]).ToList();
        // The first page holds three rows, and the rest go to page two.
        Assert.Equal(3, first.Count);

        // This post carries the same fields as a click on the pager's page-2 link.
        browser.Post(("__EVENTTARGET", "GridView1"), ("__EVENTARGUMENT", "Page$2"));
        Same(["1", "2", "3", "4", "5"], first.Concat(browser.Rows("GridView1").Select(r => r[^1])));
    }

    [Fact]
    public void HospitalIdThatIsNotANumberShowsTheErrorOnThePage()
    {
        // The non-numeric hid reaches the database as a parameter, and the database's conversion
        // error appears on the page.
        var browser = Browser.SignedIn("abc");
        Assert.Contains("invalid input syntax for type integer", browser.Html);
    }
}
