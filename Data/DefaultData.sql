-- Schema and first rows of a new account-set database (T-SQL, taken by the SQL Server stand-in).
-- One section per part; each holds the tables its jobs read and write.

-- == Frame ==

-- == Parameters ==

-- == RightManage ==

-- == Common ==

-- == ItemsSetting ==

-- == Finance ==

-- == Query ==

-- == Stock ==

-- == WeiXinZhiFu ==

-- == MainSpace ==

