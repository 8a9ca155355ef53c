// Input of the DRASARIO desktop stand-in: the task list, a row its 13 columns:
// 1 "Task Type | CODE | text", 2-4, 5 JX, 6 CT, 7 Date, 8 AC, 9-10, 11 BN, 12 Email, 13
var tasklistData = [
  ["PDU Review | CA | SB 7", "Open", "High", "Ann", "California", "Bill", "2024-03-08", "Cal Assembly", "N", "1", "SB 7", "ann@example.com", "-"],
  ["Auto Update Validation | CA | SB 5", "Open", "Low", "Ben", "California", "Bill", "2024-03-06", "Cal Senate", "N", "2", "SB 5", "ben@example.com", "-"],
  ["HCSE | CA | AB 6 excluded", "Open", "Low", "Ben", "California", "Bill", "2024-03-07", "Cal Assembly", "N", "3", "AB 6", "ben@example.com", "-"],
  ["Quality Check | CA | AB 4", "Open", "Low", "Cid", "California", "Bill", "2024-03-05", "Cal Senate", "N", "4", "AB 4", "cid@example.com", "-"],
  ["PDU Review | TX | HB 2", "Open", "High", "Dee", "Texas", "Bill", "2024-03-03", "Tex House", "N", "5", "HB 2", "dee@example.com", "-"]
];
