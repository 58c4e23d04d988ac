-- Two hospitals, a few rows each.
INSERT INTO dept (hid, deptname, status) VALUES
(1, 'Cardiology', 1),
(1, 'Orthopaedics', 1),
(1, 'Dermatology', 1),
(1, 'Radiology', 0),
(2, 'Neurology', 1),
(2, 'Cardiology', 1);

INSERT INTO doctorfees (odid, hid, docname, deptname, avail) VALUES
(1, 1, 'Dr. Asha Rao', 'Cardiology', 'Yes'),
(2, 1, 'Dr. Vikram Shah', 'Cardiology', 'Yes'),
(3, 1, 'Dr. Meena Iyer', 'Orthopaedics', 'Yes'),
(4, 1, 'Dr. Ravi Nair', 'Orthopaedics', 'No'),
(5, 2, 'Dr. Sunil Das', 'Neurology', 'Yes'),
(6, 2, 'Dr. Priya Sen', 'Cardiology', 'Yes');

INSERT INTO patientoutd_count (hid, odid, deptname, checking_yr, checking_month, outd_count) VALUES
(1, 1, 'Cardiology', 2025, 3, 42),
(1, 1, 'Cardiology', 2025, 4, 37),
(1, 2, 'Cardiology', 2025, 3, 18),
(1, 3, 'Orthopaedics', 2024, 11, 25),
(2, 5, 'Neurology', 2025, 3, 30),
(2, 6, 'Cardiology', 2025, 3, 21);

INSERT INTO patient_discharge_details (pid, hid, country, state, district, location, disease, discharge_cause, discharge_dt) VALUES
(1, 1, 'India', 'Kerala', 'Ernakulam', 'Kochi', 'Dengue', 'Recovered', 'Mar 2025'),
(2, 1, 'India', 'Kerala', 'Ernakulam', 'Aluva', 'Typhoid', '', 'Mar 2025'),
(3, 1, 'India', 'Kerala', 'Thrissur', 'Chalakudy', 'Malaria', 'Recovered', 'Jan 2025'),
(4, 1, 'India', 'Karnataka', 'Bengaluru', 'Whitefield', 'Dengue', 'Referred', 'Apr 2024'),
(5, 1, 'Nepal', 'Bagmati', 'Kathmandu', 'Thamel', 'Cholera', 'Recovered', ''),
(6, 2, 'India', 'Kerala', 'Ernakulam', 'Kochi', 'Hepatitis', 'Recovered', 'Mar 2025'),
(7, 2, 'Sri Lanka', 'Western', 'Colombo', 'Dehiwala', 'Measles', '', 'Feb 2025');
