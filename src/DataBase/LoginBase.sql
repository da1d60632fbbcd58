-- LoginBase: sub-logins, one row per DataBase/UserBase/<Login>.accdb
CREATE TABLE Login (ID INTEGER PRIMARY KEY AUTOINCREMENT, Login TEXT COLLATE NOCASE);
