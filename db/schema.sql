-- The tables that Track_outdoor_doctor.aspx reads, in SQL that SQL Server and PostgreSQL both accept.
CREATE TABLE dept (
    hid int NOT NULL,
    deptname varchar(100) NOT NULL,
    status int NOT NULL
);

CREATE TABLE doctorfees (
    odid int NOT NULL PRIMARY KEY,
    hid int NOT NULL,
    docname varchar(100) NOT NULL,
    deptname varchar(100) NOT NULL,
    avail varchar(3) NOT NULL
);

-- Outpatient visits counted per doctor and month.
CREATE TABLE patientoutd_count (
    hid int NOT NULL,
    odid int NOT NULL,
    deptname varchar(100) NOT NULL,
    checking_yr int NOT NULL,
    checking_month int NOT NULL,
    outd_count int NOT NULL
);

-- discharge_dt holds the month and year as text ("Mar 2025"), empty while the patient is admitted.
CREATE TABLE patient_discharge_details (
    pid int NOT NULL PRIMARY KEY,
    hid int NOT NULL,
    country varchar(100) NOT NULL,
    state varchar(100) NOT NULL,
    district varchar(100) NOT NULL,
    location varchar(100) NOT NULL,
    disease varchar(100) NOT NULL,
    discharge_cause varchar(200) NOT NULL,
    discharge_dt varchar(20) NOT NULL
);
