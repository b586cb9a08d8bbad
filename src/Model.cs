/*
 * Carries one record shared by the data layer and the UI helper: registration fields (grade,
 * subject, version, sort, MName, RName, Color), resource fields (section, text, title, time, type,
 * Index) and the two table names. ResourceHelp keeps a single instance and overwrites its fields
 * as filters before each DbResourceACE call, so values persist from one call to the next.
 */
using System;

namespace ResourceSoft

{
    public class Model
    {
        /// <summary>
        /// Fixes the table names every query uses; the other string fields start as null and Index
        /// as 0.
        /// </summary>
        public Model()
        {
            ResourceTable = "Resource";
            SoftInfoTable = "AccessInfo";
        }
        #region Model
        /// <summary>
        /// Table holding the section, text and title rows together with each file's content.
        /// </summary>
        public String ResourceTable;
        public String SoftInfoTable;
        /// <summary>
        /// Path of the file written by ResourceHelp.GetResource; empty means there is no copy to
        /// export.
        /// </summary>
        private string tempName;
        private string gradeLevel;
        private string subjectName;
        private string versionName;
        private string resourceSort;
        private string mName;
        private string rName;
        private string color;
        private string sectionName;
        private string textName;
        private string textName2;
        private string titleName;
        private string timeInfo;
        private string resourceType;
        /// <summary>
        /// Position used to order titles, texts and sections; see DbResourceACE.UpdateIndex.
        /// </summary>
        private int index;
        public string TempName
        {
            set { tempName = value; }
            get { return tempName; }
        }
        public string GradeLevel
        {
            set { gradeLevel = value; }
            get { return gradeLevel; }
        }
        public string SubjectName
        {
            set { subjectName = value; }
            get { return subjectName; }
        }
        public string VersionName
        {
            set { versionName = value; }
            get { return versionName; }
        }
        public string ResourceSort
        {
            set { resourceSort = value; }
            get { return resourceSort; }
        }
        public string MName
        {
            set { mName = value; }
            get { return mName; }
        }
        public string RName
        {
            set { rName = value; }
            get { return rName; }
        }
        public string Color
        {
            set { color = value; }
            get { return color; }
        }
        public string SectionName
        {
            set { sectionName = value; }
            get { return sectionName; }
        }
        public string TextName
        {
            set { textName = value; }
            get { return textName; }
        }
        public string TextName2
        {
            set { textName2 = value; }
            get { return textName2; }
        }
        public string TitleName
        {
            set { titleName = value; }
            get { return titleName; }
        }
        public string TimeInfo
        {
            set { timeInfo = value; }
            get { return timeInfo; }
        }
        public string ResourceType
        {
            set { resourceType = value; }
            get { return resourceType; }
        }
        public int Index
        {
            set { index = value; }
            get { return index; }
        }
        #endregion
    }
}
