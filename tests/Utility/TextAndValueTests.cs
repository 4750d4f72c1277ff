/*
 * Checks the text validators, value converters, JSON and object mapping helpers, the key-based
 * Distinct extension and the enum helpers. LabelKind carries the attributes the enum helpers read:
 * Description gives the display text, and Standard also has a class and an assembly name from
 * which CreateObject builds a LabelItem. LabelItem and LabelRow share Model and Qty so the mapper
 * has matching properties to copy, and Made lets the JSON test check date formatting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using QUADADEX.Utility;
using QUADADEX.Utility.Extensions;
using QUADADEX.Utility.ObjConvert;
using QUADADEX.Utility.Text;
using Xunit;

namespace Tests.Utility
{
    public enum LabelKind
    {
        /// <summary>
        /// These attributes point to LabelItem in this test assembly; Pack lacks them, so
        /// CreateObject returns null for it.
        /// </summary>
        [Description("标准标签")]
        [ClassName("Tests.Utility.LabelItem")]
        [AssemblyName("Tests")]
        Standard,
        [Description("包装标签")]
        Pack
    }

    public class LabelItem
    {
        public string Model { get; set; }
        public int Qty { get; set; }
        public DateTime Made { get; set; }
    }

    public class LabelRow
    {
        public string Model { get; set; }
        public int Qty { get; set; }
    }

    public class TextAndValueTests
    {
        [Fact]
        public void CheckValid_RecognisesCommonFormats()
        {
            Assert.True(CheckValid.IsEmail("sales@example.com"));
            // A domain with no dot after the at sign is refused.
            Assert.False(CheckValid.IsEmail("sales@example"));
            // Dots in the local part and several sub-domains are accepted.
            Assert.True(CheckValid.IsEmail("li.ming@mail.example.com.cn"));
            Assert.True(CheckValid.IsDecimal("5") && CheckValid.IsDecimalSign("-5", true));
            Assert.True(CheckValid.IsIp("192.168.1.20"));
            Assert.True(CheckValid.IsMobile("13800138000"));
            Assert.True(CheckValid.IsTel("010-12345678"));
            Assert.True(CheckValid.IsNumber("-12.5"));
            // Two decimal points mean the text is not a number.
            Assert.False(CheckValid.IsNumber("1.2.3"));
            Assert.True(CheckValid.IsDate("2024-03-05"));
            Assert.True(CheckValid.IsHasCHZN("型号A"));
            Assert.True(CheckValid.IsUrl("http://www.example.com/a.aspx?id=1"));
            // The input with or and an equals sign is refused, while a plain model code passes.
            Assert.False(CheckValid.IsSafety("1 or 1=1"));
            Assert.True(CheckValid.IsSafety("BX-100"));
            // For text that holds a quote, the result is the quote character itself.
            Assert.Equal("'", CheckValid.IsValidstring("it's"));
        }

        [Theory]
        [InlineData("-12", true, true)]
        [InlineData("-12", false, false)]
        [InlineData("12", false, true)]
        public void CheckValid_SignFlagDecidesWhetherASignMayLead(string input, bool sign, bool expected)
        {
            // With sign false a leading minus is refused, and unsigned input passes either way;
            // for example, -12 passes only when sign is true.
            Assert.Equal(expected, CheckValid.IsNumber(input, sign));
            // Appending .5 applies the same sign rule to decimals.
            Assert.Equal(expected, CheckValid.IsDecimalSign(input + ".5", sign));
        }

        [Fact]
        public void Conversion_GivesValuesOrDefaults()
        {
            Assert.Equal(12, NULLConvert.NullToInt("12"));
            // Text that cannot be parsed becomes 0 instead of throwing.
            Assert.Equal(0, NULLConvert.NullToInt("abc"));
            Assert.Equal("", NULLConvert.NullToStr(DBNull.Value));
            Assert.True(NULLConvert.NullToBool("True"));
            Assert.Equal(12.5m, ObjectConvert.ConvertToDecimal("12.5"));
            // A date that cannot be parsed gives the fixed default date shown, not
            // DateTime.MinValue.
            Assert.Equal(new DateTime(1900, 1, 1), ObjectConvert.ConvertToDateTime("not a date"));
            // The text 1 is turned into 是.
            Assert.Equal("是", ObjectConvert.ConvertToYN("1"));
            Assert.Equal(new[] { "a", "b" }, ObjectConvert.ConvertToArrayList("a,b", ",").Cast<string>());
            Assert.Equal(LabelKind.Pack, ObjectConvert.ConvertValue<LabelKind>("Pack"));
            Assert.Equal(7, "7".ToValue<int?>());
            // on counts as true for bool.
            Assert.True("on".ToValue<bool>());
            // The fallback 5 is returned when the text does not convert.
            Assert.Equal(5, "x".ToValue(5));
            DataTable dt = new DataTable("t");
            dt.Columns.Add("a");
            dt.Rows.Add("1");
            // The table name becomes the top key, holding an array of row objects keyed by column
            // name.
            Assert.Equal("{\"t\":[{\"a\":\"1\"}]}", ObjectConvert.DataTable2Json(dt));
            dt.Rows[0][0] = "15\" 屏\\新";
            // Quotes and backslashes are escaped, so the output parses back to the original value.
            Assert.Equal("15\" 屏\\新", Newtonsoft.Json.Linq.JObject.Parse(ObjectConvert.DataTable2Json(dt))["t"][0]["a"].ToString());
        }

        [Fact]
        public void Conversion_EmptyDecimalOrSingleValueInputs()
        {
            // Empty input gives the supplied default.
            Assert.Equal(7, ObjectConvert.ConvertValue<int>("", 7));
            // 1.6 becomes 2 and -3.4 becomes -3, so the value is rounded, not truncated.
            Assert.Equal(2, ObjectConvert.ConvertToInt32("1.6"));
            Assert.Equal(-3, ObjectConvert.ConvertToInt32("-3.4"));
            // Text without the separator becomes a one-item list.
            Assert.Equal(new[] { "abc" }, ObjectConvert.ConvertToArrayList("abc", ",").Cast<string>());
        }

        [Fact]
        public void Json_RoundTripsWithPlainDates()
        {
            LabelItem item = new LabelItem { Model = "BX-100", Qty = 3, Made = new DateTime(2024, 3, 5, 8, 9, 10) };
            string json = item.ToJsonString();
            // Dates are written as yyyy-MM-dd HH:mm:ss, without a T or a zone, and the output is
            // indented with a space after each colon.
            Assert.Contains("\"Made\": \"2024-03-05 08:09:10\"", json);
            LabelItem back = json.FromJson<LabelItem>();
            Assert.Equal(item.Model, back.Model);
            Assert.Equal(item.Made, back.Made);
        }

        [Fact]
        public void AutoMapper_MapsObjectsAndLists()
        {
            LabelItem item = new LabelItem { Model = "BX-100", Qty = 3 };
            Assert.Equal("BX-100", item.MapTo<LabelRow>().Model);
            // A null source maps to null.
            Assert.Null(((object)null).MapTo<LabelRow>());
            List<LabelRow> list = new[] { item, new LabelItem { Model = "BX-200", Qty = 4 } }.MapToList<LabelItem, LabelRow>();
            Assert.Equal(new[] { 3, 4 }, list.Select(r => r.Qty));
            // MapToArray keeps the input order.
            Assert.Equal("BX-200", new[] { item, new LabelItem { Model = "BX-200" } }.MapToArray<LabelItem, LabelRow>()[1].Model);
        }

        [Fact]
        public void Distinct_KeepsTheFirstItemOfEachKey()
        {
            var rows = new[] { new LabelRow { Model = "A", Qty = 1 }, new LabelRow { Model = "B", Qty = 2 }, new LabelRow { Model = "A", Qty = 3 } };
            // The later A with Qty 3 is dropped, because only the first item for each key is kept.
            Assert.Equal(new[] { 1, 2 }, rows.Distinct(r => r.Model).Select(r => r.Qty));
        }

        [Fact]
        public void EnumHelper_DescribesBindsAndCreates()
        {
            Assert.Equal("包装标签", LabelKind.Pack.GetDescription());
            // Standard's attributes name LabelItem, which CreateObject instantiates.
            Assert.IsType<LabelItem>(LabelKind.Standard.CreateObject<LabelItem>());
            Assert.Null(LabelKind.Pack.CreateObject<LabelItem>());

            System.Windows.Forms.ComboBox cbb = new System.Windows.Forms.ComboBox();
            cbb.BindEnum<LabelKind>();
            // The combo box lists the Description texts in declaration order.
            Assert.Equal(new object[] { "标准标签", "包装标签" }, cbb.Items.Cast<object>());
            cbb.SetEnumValue(LabelKind.Pack);
            // After SetEnumValue, GetEnumValue returns Pack rather than the default passed in.
            Assert.Equal(LabelKind.Pack, cbb.GetEnumValue(LabelKind.Standard));
        }

        [Fact]
        public void EnumHelper_DropDownListShowsDescriptionsWithNamesAsValues()
        {
            DropDownList ddl = new DropDownList();
            ddl.BindEnum<LabelKind>();
            // Each item's text is the Description and its value is the member name.
            Assert.Equal(new[] { "标准标签", "包装标签" }, ddl.Items.Cast<ListItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Standard", "Pack" }, ddl.Items.Cast<ListItem>().Select(i => i.Value));
        }
    }
}
