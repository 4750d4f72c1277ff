// Stands in for CrystalDecisions.CrystalReports.Engine (ReportDocument, ReportClass, Subreports,
// ReportDefinition, Sections, Section), the Crystal Reports renderer, which no registry serves
// here. A plain stand-in: it keeps the report path, the data source, the sub-reports' data sources
// and the parameter values it is given, all readable, and lists the rows for the viewer.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly Subreports subreports = new Subreports();
        private readonly Dictionary<string, object> parameterValues = new Dictionary<string, object>();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();

        /// <summary>
        /// Load 给出的报表文件路径（布局文件本身不读）。
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 子报表的名称；主报表为 null。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// SetDataSource 给出的数据源（对象列表）。
        /// </summary>
        public object DataSource { get; private set; }

        public Subreports Subreports
        {
            get { return subreports; }
        }

        /// <summary>
        /// SetParameterValue 给出的参数值，按参数名。
        /// </summary>
        public IDictionary<string, object> ParameterValues
        {
            get { return parameterValues; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public void Load(string filename)
        {
            // Only the path is kept. The file is never opened or checked, so a missing .rpt raises
            // nothing here, whereas Crystal Reports fails to load it.
            FileName = filename;
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            DataSource = enumerable;
        }

        public void SetParameterValue(string name, object val)
        {
            // Any name is accepted, and a repeated name overwrites the earlier value. Crystal
            // Reports rejects a parameter name that the report does not define.
            parameterValues[name] = val;
        }

        /// <summary>
        /// 数据源的各行，每行是字段名到值的表（对象取公共属性和字段）。
        /// </summary>
        public IList<IDictionary<string, object>> GetRows()
        {
            List<IDictionary<string, object>> rows = new List<IDictionary<string, object>>();
            if (DataSource is IEnumerable)
            {
                foreach (object item in (IEnumerable)DataSource)
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    if (item != null)
                    {
                        foreach (FieldInfo field in item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                        {
                            row[field.Name] = field.GetValue(item);
                        }
                        foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        {
                            if (property.CanRead && property.GetIndexParameters().Length == 0)
                            {
                                row[property.Name] = property.GetValue(item, null);
                            }
                        }
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }

    /// <summary>
    /// 报表的子报表；按位置取，第一次取时建立。
    /// </summary>
    public class Subreports
    {
        private readonly List<ReportDocument> reports = new List<ReportDocument>();

        public int Count
        {
            get { return reports.Count; }
        }

        public ReportDocument this[int index]
        {
            get
            {
                while (reports.Count <= index)
                {
                    reports.Add(new ReportDocument { Name = "Subreport" + (reports.Count + 1) });
                }
                return reports[index];
            }
        }
    }

    /// <summary>
    /// 强类型报表的基类：布局来自嵌入资源 FullResourceName。
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    /// <summary>
    /// 报表的节：标准布局的五个节 Section1..Section5（报表头、页眉、明细、报表尾、页脚）。
    /// </summary>
    public class Sections
    {
        /// <summary>
        /// These five sections are always present, whatever was loaded. In Crystal Reports the
        /// sections come from the report's own layout.
        /// </summary>
        private readonly Section[] sections =
        {
            new Section("Section1"), new Section("Section2"), new Section("Section3"), new Section("Section4"), new Section("Section5")
        };

        public Section this[int index]
        {
            get { return sections[index]; }
        }
    }

    public class Section
    {
        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
