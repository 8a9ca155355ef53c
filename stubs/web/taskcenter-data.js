// Input of the Task Center stand-in: each state's Completed tasks, newest first, a row the table's 11 cells:
// Bill, Project, Act, Title, Section, Chapter, Effect, Editor, Notification Task, Task ID, Date
var taskCenterData = {
  "California": [
    ["SB 7", "P-207", "Act 7", "Water Use", "Sec. 2", "Ch. 4", "amended", "Ann", "PDU Review | CA | SB 7", "T1007", "2024-03-07"],
    ["AB 6", "P-206", "Act 6", "Fire Safety", "Sec. 1", "Ch. 9", "excluded", "Ben", "HCSE | CA | AB 6", "T1006", "2024-03-06"],
    ["SB 5", "P-205", "Act 5", "School Funds", "Sec. 8", "Ch. 2", "amended", "Ann", "Auto Update Validation | CA | SB 5", "T1005", "2024-03-05"],
    ["AB 4", "P-204", "Act 4", "Road Tolls", "Sec. 3", "Ch. 7", "added", "Cid", "PDU Review | CA | AB 4", "T1004", "2024-03-04"],
    ["SB 3", "P-203", "Act 3", "Parks", "Sec. 5", "Ch. 1", "amended", "Ben", "Manual Chart | CA | SB 3", "T1003", "2024-03-03"],
    ["AB 2", "P-202", "Act 2", "Tax Credits", "Sec. 6", "Ch. 3", "repealed", "Cid", "PDU Review | CA | AB 2", "T1002", "2024-03-02"],
    ["SB 1", "P-201", "Act 1", "Housing", "Sec. 4", "Ch. 5", "amended", "Ann", "HCSE | CA | SB 1", "T1001", "2024-03-01"]
  ],
  "Texas": [
    ["HB 2", "P-302", "Act 12", "Ranch Land", "Sec. 9", "Ch. 6", "amended", "Dee", "PDU Review | TX | HB 2", "T2002", "2024-03-02"],
    ["HB 1", "P-301", "Act 11", "Oil Fields", "Sec. 7", "Ch. 8", "added", "Dee", "HCSE | TX | HB 1", "T2001", "2024-03-01"]
  ]
};
