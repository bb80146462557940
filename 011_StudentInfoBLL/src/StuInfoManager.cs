/*
 * Forwards student-record listing, adding, updating, deleting and searching to one StuInfoDB
 * instance created with each manager, passing arguments through unchanged and returning the data
 * layer's DataTable results as they come.
 */
using StudentInfoDAL;
using System.Data;

namespace StudentInfoBLL
{
    public class StuInfoManager
    {
        StuInfoDB studb = new StuInfoDB();
        public DataTable GetStuInfoList()
        {
            DataTable dt = studb.GetStuInfo();
            return dt;
        }
        public void StuADD(string stuid, string stuname, string stusex,
          string studay, string studepart, string stuclass, string stuidcard, string stuaddr, string stutel,
           string stuextfield)
        {
            studb.AddStuInfo(stuid, stuname, stusex, studay, studepart,
                stuclass, stuidcard, stuaddr, stutel, stuextfield);
        }
        public void StuUpdate(int id, string stuid, string stuname, string stusex,
            string studay, string studepart, string stuclass, string stuidcard, string stuaddr, string stutel,
             string stuextfield)
        {
            studb.UpdateStuInfo(id, stuid, stuname, stusex, studay, studepart,
                stuclass, stuidcard, stuaddr, stutel, stuextfield);
        }

        public void StuDelete(string id)
        {
            studb.DeleteStuInfo(id);
        }

        public DataTable GetStuInfo(string condition, string keywords)
        {
            switch (condition)
            {
                case "按学号查询":
                    // The exact label string picks the lookup: this one searches by student ID
                    // with the keywords, the next one by student name.
                    return studb.GetStuInfoByStuId(keywords);
                case "按姓名查询":
                    return studb.GetStuInfoByStuName(keywords);
            }
            // Any other condition, including null or a label with different wording, falls through
            // to the full unfiltered list, and the keywords are then ignored.
            return studb.GetStuInfo();
        }
    }
}
