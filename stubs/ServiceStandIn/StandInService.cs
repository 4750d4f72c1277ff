// Stand-in for the web service behind PrintBarcode.BrisaVel.Service: the operations the program calls, with the
// parameter names of the proxy, doing their work on the data seeded from SeedData.xml and kept in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using PrintBarcode.BrisaVel;

namespace ServiceStandIn
{
    /// <summary>
    /// One public method per web operation. Every operation but Login acts for the user named in the
    /// MySoapHeader (Header) and that user's customer; a wrong user or password gets the operation's refusal
    /// (null, false, 0, or error != 0 with a message).
    /// </summary>
    public class StandInService
    {
        internal MySoapHeader Header;

        private readonly Dictionary<int, Customer> customers = new Dictionary<int, Customer>();
        private readonly List<UserRow> users = new List<UserRow>();
        private readonly Dictionary<int, string> addresses = new Dictionary<int, string>();
        private readonly List<DressSize> dressSizes = new List<DressSize>();
        private readonly Dictionary<int, string> washingMethods = new Dictionary<int, string>();
        private readonly Dictionary<int, ModelRow> models = new Dictionary<int, ModelRow>();
        private readonly List<OrderRow> orders = new List<OrderRow>();
        private readonly List<CodeRow> codes = new List<CodeRow>();
        private readonly List<PackRow> packs = new List<PackRow>();
        private long codeCounter = (long)DateTime.Now.TimeOfDay.TotalSeconds * 100000;

        public StandInService(string seedFile)
        {
            XElement seed = XDocument.Load(seedFile).Root;
            foreach (XElement e in seed.Element("Customers").Elements())
            {
                Customer c = Fill(e, new Customer());
                customers[c.ID] = c;
            }
            users.AddRange(seed.Element("Users").Elements().Select(e => Fill(e, new UserRow())));
            foreach (XElement e in seed.Element("Addresses").Elements())
            {
                addresses[(int)e.Attribute("ID")] = (string)e.Attribute("AddressName");
            }
            dressSizes.AddRange(seed.Element("DressSizes").Elements().Select(e => Fill(e, new DressSize())));
            foreach (XElement e in seed.Element("WashingMethods").Elements())
            {
                washingMethods[(int)e.Attribute("ID")] = (string)e.Attribute("Text");
            }
            foreach (XElement e in seed.Element("ProductModels").Elements())
            {
                ModelRow m = Fill(e, new ModelRow());
                XElement dress = e.Element("DressModel");
                if (dress != null)
                {
                    m.Dress = Fill(dress, new DressModel { ProductModelID = m.ID });
                    m.WashingMethods = ((string)dress.Attribute("WashingMethods")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                }
                models[m.ID] = m;
            }
            foreach (XElement e in seed.Element("SaleOrders").Elements())
            {
                OrderRow o = Fill(e, new OrderRow());
                o.Lines = e.Elements("Line").Select(l => new LineRow { Model = models[(int)l.Attribute("ProductModelID")], Price = (decimal)l.Attribute("Price"), Total = (int)l.Attribute("Total") }).ToList();
                orders.Add(o);
            }
        }

        public LoginUser Login(string userName, string password)
        {
            UserRow u = users.FirstOrDefault(x => x.UserName == userName && x.Password == password);
            if (u == null)
            {
                return null;
            }
            return new LoginUser { ID = u.ID, UserName = u.UserName, RealName = u.RealName, Mobile = u.Mobile, Customer = u.Customer };
        }

        public Customer GetCustomer(int customerID)
        {
            UserRow u = Caller();
            return u != null && u.Customer == customerID ? customers[customerID] : null;
        }

        public bool IsPrintBarcodeAuthorized(int userID)
        {
            UserRow u = Caller() == null ? null : users.FirstOrDefault(x => x.ID == userID);
            return u != null && u.PrintBarcode;
        }

        public bool IsPrintDressAuthorized(int userID)
        {
            UserRow u = Caller() == null ? null : users.FirstOrDefault(x => x.ID == userID);
            return u != null && u.PrintDress;
        }

        public DataSet GetProductModelList(long userID)
        {
            return GetProductModelList2(userID, "");
        }

        public DataSet GetProductModelList2(long userID, string productModelName)
        {
            UserRow u = Caller();
            if (u == null || u.ID != userID || !u.PrintBarcode)
            {
                return null;
            }
            string find = productModelName ?? "";
            return Set(models.Values.Where(m => m.Customer == u.Customer && (m.ProductModelName.Contains(find) || m.ProductCategoryName.Contains(find)))
                .Select(m => new object[] { m.ID, m.ProductModelName, m.ProductCategoryName, customers[m.Customer].CustomerName, m.RetailPrice, m.CustomFlag, m.ShowProductCode, m.MaterialName, m.Brand }),
                "ID", "ProductModelName", "ProductCategoryName", "CustomerName", "RetailPrice", "CustomFlag", "ShowProductCode", "MaterialName", "品牌名称");
        }

        public int GetProductModelID(string productModelName)
        {
            UserRow u = Caller();
            ModelRow m = u == null ? null : models.Values.FirstOrDefault(x => x.Customer == u.Customer && x.ProductModelName == productModelName);
            return m == null ? 0 : m.ID;
        }

        public PrintProductModelResult PrintProductModel2HasMan(int productModelID, int count, bool normalType, int saleAddressID, string userName, string mobile)
        {
            return PrintCodes(productModelID, count, 0, "");
        }

        public PrintProductModelResult PrintProductModel3HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string userName, string mobile)
        {
            return PrintCodes(productModelID, count, runningNumber, "");
        }

        public PrintProductModelResult PrintProductModel4HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string serialNumber, string userName, string mobile)
        {
            return PrintCodes(productModelID, count, runningNumber, serialNumber);
        }

        public PrintProductModelResult PrintProductModel5HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string serialNumber, string userName, string mobile)
        {
            return PrintCodes(productModelID, count, runningNumber, serialNumber);
        }

        public PrintProductModelResult PrintProductNew(string barcode, int customerID)
        {
            UserRow u = Caller();
            string error = Refusal(u, false) ?? (u.Customer != customerID ? "不能打印其他客户的条码" : null);
            CodeRow code = codes.FirstOrDefault(c => c.Barcode == barcode && c.Model.Customer == customerID);
            if (error == null && code == null)
            {
                error = "条码不存在：" + barcode;
            }
            return error != null ? Fail<PrintProductModelResult>(error) : new PrintProductModelResult { dataset = CodeSet(new[] { code }) };
        }

        public PrintProductModelResult UploadOutCodeFromExcel(int customerID, int productModelID, string userName, string mobile, string[] serialNumbers)
        {
            ModelRow m;
            string error = CheckUpload(customerID, productModelID, serialNumbers, out m);
            if (error != null)
            {
                return Fail<PrintProductModelResult>(error);
            }
            // An entry is "serial" or "serial~text1~text2~text3".
            return new PrintProductModelResult { dataset = CodeSet(serialNumbers.Select(s => (s ?? "").Split('~')).Select(p => Issue(m, p[0], p.Skip(1).ToArray())).ToList()) };
        }

        public PrintProductModelResult UploadBootCodeFromExcel(int customerID, int productModelID, string userName, string mobile, string[] serialNumbers, string[] contents)
        {
            ModelRow m;
            string error = CheckUpload(customerID, productModelID, serialNumbers, out m);
            if (error == null && (contents == null || contents.Length != serialNumbers.Length))
            {
                error = "序列号和内容的数量不一致";
            }
            if (error != null)
            {
                return Fail<PrintProductModelResult>(error);
            }
            return new PrintProductModelResult { dataset = CodeSet(serialNumbers.Select((s, i) => Issue(m, s, new[] { contents[i] })).ToList()) };
        }

        public PrintProductModelResult PrintPackInnerBarcodeHasMan(int productModelID, int count, int saleAddressID, int packCount, string userName, string mobile)
        {
            ModelRow m;
            string error = CheckModel(Caller(), productModelID, count, false, out m);
            if (error == null && packCount <= 0)
            {
                error = "每包数量必须大于0";
            }
            if (error != null)
            {
                return Fail<PrintProductModelResult>(error);
            }
            var issued = new List<CodeRow>();
            string address;
            addresses.TryGetValue(saleAddressID, out address);
            for (int done = 0; done < count; done += packCount)
            {
                // Pack numbers are MMdd-serial, the serial counting up per customer and day.
                string serial = (packs.Count(p => p.Model.Customer == m.Customer && p.Date == DateTime.Today) + 1).ToString("D4");
                var pack = new PackRow { Barcode = "P" + NextCode(), Number = DateTime.Today.ToString("MMdd") + "-" + serial, Model = m, Count = Math.Min(packCount, count - done), Address = address ?? "", Date = DateTime.Today };
                packs.Add(pack);
                for (int i = 1; i <= pack.Count; i++)
                {
                    issued.Add(Issue(m, serial + "-" + i, new string[0]));
                }
            }
            return new PrintProductModelResult { dataset = CodeSet(issued) };
        }

        public PrintProductModelResult PrintPackBarcode(string packStartNumber, string packEndNumber, int customerID, int productModelID)
        {
            UserRow u = Caller();
            string error = Refusal(u, false) ?? (u.Customer != customerID ? "不能打印其他客户的包装标签" : null);
            if (error != null)
            {
                return Fail<PrintProductModelResult>(error);
            }
            IEnumerable<PackRow> found = packs.Where(p => p.Model.Customer == customerID && (productModelID <= 0 || p.Model.ID == productModelID));
            if (string.IsNullOrEmpty(packStartNumber))
            {
                found = found.Where(p => p.Date == DateTime.Today);
            }
            else if (string.IsNullOrEmpty(packEndNumber))
            {
                found = found.Where(p => p.Number == packStartNumber);
            }
            else
            {
                found = found.Where(p => string.CompareOrdinal(p.Number, packStartNumber) >= 0 && string.CompareOrdinal(p.Number, packEndNumber) <= 0);
            }
            List<PackRow> list = found.ToList();
            if (list.Count == 0)
            {
                return Fail<PrintProductModelResult>("没有找到包号：" + packStartNumber + (string.IsNullOrEmpty(packEndNumber) ? "" : " - " + packEndNumber));
            }
            return new PrintProductModelResult
            {
                dataset = Set(list.Select(p => new object[] { p.Barcode, p.Model.ProductModelName, p.Model.ProductCategoryName, p.Model.ID, p.Count, p.Address, customers[customerID].CustomerName }),
                    "Barcode", "ProductModelName", "ProductCategoryName", "ProductModelID", "PackCount", "Address", "CustomerName")
            };
        }

        public DataSet GetPackBarcodeRecord(string startDate, string endDate, string productModelName, string serialNumber)
        {
            UserRow u = Caller();
            DateTime start, end;
            if (u == null || !u.PrintBarcode || !DateTime.TryParse(startDate, out start) || !DateTime.TryParse(endDate, out end))
            {
                return null;
            }
            return Set(packs.Where(p => p.Model.Customer == u.Customer && p.Date >= start.Date && p.Date <= end.Date
                    && (string.IsNullOrEmpty(productModelName) || p.Model.ProductModelName.Contains(productModelName))
                    && (string.IsNullOrEmpty(serialNumber) || p.Number == serialNumber))
                .Select(p => new object[] { p.Barcode, p.Model.ProductModelName, p.Model.ProductCategoryName, p.Count, p.Number, p.Model.ID, customers[u.Customer].CustomerName }),
                "Barcode", "ProductModelName", "ProductCategoryName", "PackCount", "SerialNumber", "ProductModelID", "CustomerName");
        }

        public DataSet GetBarcodeBySerialNumber(DateTime startDate, DateTime endDate)
        {
            UserRow u = Caller();
            if (u == null || !u.PrintBarcode)
            {
                return null;
            }
            return Set(codes.Where(c => c.Model.Customer == u.Customer && c.ProductionDate >= startDate.Date && c.ProductionDate <= endDate.Date)
                .Select(c => new object[] { c.Barcode, c.Model.ProductModelName, c.Model.ProductCategoryName, c.Serial, c.ProductionDate, customers[u.Customer].CustomerName }),
                "Barcode", "ProductModelName", "ProductCategoryName", "SerialNumber", "ProductionDate", "CustomerName");
        }

        public DataSet GetSaleMList()
        {
            UserRow u = Caller();
            if (u == null)
            {
                return null;
            }
            return Set(orders.Where(o => o.Customer == u.Customer).Select(o => new object[] { o.ID, o.Number, o.Buyer, o.CreateTime, o.Seller, o.State, o.Remark }),
                "ID", "Number", "Customer", "CreateTime", "Seller", "State", "Remark");
        }

        public DataSet GetSaleDList(long saleMID)
        {
            OrderRow o = Order(saleMID);
            if (o == null)
            {
                return null;
            }
            return Set(o.Lines.Select(l => new object[] { l.Model.ProductModelName, l.Price, l.Total, l.Printed ? "已打印" : "未打印" }),
                "ProductModelName", "Price", "Total", "PrintState");
        }

        public PrintBarcodeItemsResult GetPrintBarcodeRows(long saleMID)
        {
            UserRow u = Caller();
            OrderRow o = Order(saleMID);
            string error = Refusal(u, false) ?? (o == null ? "销售单不存在" : null);
            if (error != null)
            {
                return new PrintBarcodeItemsResult { error = 1, message = error, PrintBarcodeRows = new PrintBarcodeItem[0] };
            }
            // The codes of a line are issued on its first print and printed again the same afterwards.
            foreach (LineRow l in o.Lines.Where(x => !x.Printed))
            {
                for (int i = 0; i < l.Total; i++)
                {
                    o.Codes.Add(Issue(l.Model, null, new string[0]));
                }
                l.Printed = true;
            }
            Customer c = customers[o.Customer];
            return new PrintBarcodeItemsResult
            {
                PrintBarcodeRows = o.Codes.Select(x => new PrintBarcodeItem
                {
                    ID = x.Barcode, ProductName = x.Model.ProductModelName, ProductCategoryName = x.Model.ProductCategoryName, CustomerName = c.CustomerName, ServiceTel = c.ServiceTel,
                    PrintLeftString = x.Model.PrintLeftString, PrintBottomString = x.Model.PrintBottomString, ProductModelID = x.Model.ID,
                }).ToArray()
            };
        }

        public string[] GetSaleBarcode(long saleMID)
        {
            OrderRow o = Order(saleMID);
            return o == null ? null : o.Codes.Select(x => x.Barcode).ToArray();
        }

        public DressResult PrintDress(int count, int productModelID)
        {
            ModelRow m;
            string error = CheckModel(Caller(), productModelID, count, true, out m);
            if (error != null)
            {
                return Fail<DressResult>(error);
            }
            return new DressResult { DressModel = m.Dress, Barcodes = Enumerable.Range(0, count).Select(i => Issue(m, null, new string[0]).Barcode).ToArray() };
        }

        public DressLabelResult PrintDressLabel2(OrderDetail[] orderDetails)
        {
            UserRow u = Caller();
            if (orderDetails == null || orderDetails.Length == 0 || orderDetails.Sum(d => Math.Max(d.Count, 0)) <= 0)
            {
                return Fail<DressLabelResult>(u == null ? "用户名或密码错误" : "打印数量必须大于0");
            }
            var dressModels = new List<DressModel>();
            var washings = new List<PrintWashingMethod[]>();
            var barcodes = new List<string>();
            int previous = 0;
            foreach (OrderDetail d in orderDetails)
            {
                ModelRow m;
                string error = CheckModel(u, d.ProductModelID, 1, true, out m);
                if (error != null)
                {
                    return Fail<DressLabelResult>(error + "：" + d.ProductModelName);
                }
                // One garment entry per run of lines of the same model, as the caller reads them.
                if (d.ProductModelID != previous)
                {
                    dressModels.Add(m.Dress);
                    washings.Add(m.WashingMethods.Select(w => new PrintWashingMethod { DressID = m.ID, WashingMethodID = w, WashingMethodText = washingMethods[w] }).ToArray());
                    previous = d.ProductModelID;
                }
                for (int i = 0; i < d.Count; i++)
                {
                    barcodes.Add(Issue(m, null, new string[0]).Barcode);
                }
            }
            return new DressLabelResult { DressModels = dressModels.ToArray(), DressWashingMethods = washings.ToArray(), Barcods = barcodes.ToArray() };
        }

        public DressSize[] GetDressSizes()
        {
            return Caller() == null ? null : dressSizes.ToArray();
        }

        public Result AddUpdateDressProductModel(ProductDressModel model)
        {
            UserRow u = Caller();
            string error = Refusal(u, true)
                ?? (model == null || model.productmodel == null || string.IsNullOrWhiteSpace(model.productmodel.ProductModelName) ? "产品型号名称不能为空" : null);
            if (error != null)
            {
                return Fail<Result>(error);
            }
            ProductModel p = model.productmodel;
            ModelRow m = models.Values.FirstOrDefault(x => x.Customer == u.Customer && x.ProductModelName == p.ProductModelName.Trim());
            bool added = m == null;
            if (added)
            {
                m = new ModelRow { ID = models.Keys.Max() + 1, Customer = u.Customer, ProductModelName = p.ProductModelName.Trim() };
                models[m.ID] = m;
            }
            m.ProductCategoryName = model.ProductCategoryName ?? "";
            m.Brand = p.ModelBrand ?? "";
            m.RetailPrice = p.RetailPrice ?? 0;
            m.MaterialName = p.Material ?? "";
            m.PrintLeftString = p.PrintLeftString ?? "";
            m.PrintBottomString = p.PrintBottomString ?? "";
            if (model.dressmodel != null)
            {
                m.Dress = model.dressmodel;
                m.Dress.ProductModelID = m.ID;
            }
            return new Result { message = (added ? "新增型号 " : "更新型号 ") + m.ProductModelName };
        }

        private UserRow Caller()
        {
            MySoapHeader h = Header;
            return h == null ? null : users.FirstOrDefault(u => u.UserName == h.UserName && u.Password == h.Password);
        }

        private OrderRow Order(long saleMID)
        {
            UserRow u = Caller();
            return u == null ? null : orders.FirstOrDefault(o => o.ID == saleMID && o.Customer == u.Customer);
        }

        /// <summary>The refusal for a caller who is not signed in or lacks the (garment or QR) print right; null otherwise.</summary>
        private static string Refusal(UserRow u, bool dress)
        {
            if (u == null)
            {
                return "用户名或密码错误";
            }
            if (dress ? !u.PrintDress : !u.PrintBarcode)
            {
                return dress ? "没有服装打印权限" : "没有二维码打印权限";
            }
            return null;
        }

        private string CheckModel(UserRow u, int productModelID, int count, bool dress, out ModelRow m)
        {
            models.TryGetValue(productModelID, out m);
            string refusal = Refusal(u, dress);
            if (refusal != null)
            {
                return refusal;
            }
            if (count <= 0)
            {
                return "打印数量必须大于0";
            }
            if (m == null)
            {
                return "产品型号不存在：" + productModelID;
            }
            if (m.Customer != u.Customer)
            {
                return "产品型号不属于当前客户：" + productModelID;
            }
            if (dress && m.Dress == null)
            {
                return "产品型号没有服装资料：" + m.ProductModelName;
            }
            return null;
        }

        private string CheckUpload(int customerID, int productModelID, string[] serialNumbers, out ModelRow m)
        {
            UserRow u = Caller();
            string error = CheckModel(u, productModelID, serialNumbers == null ? 0 : serialNumbers.Length, false, out m);
            return error == null && u.Customer != customerID ? "不能为其他客户导入条码" : error;
        }

        /// <summary>
        /// New codes of a model: a numeric serialNumber, else a runningNumber above 0, starts the serials there,
        /// otherwise they go on from the model's last serial (which a given serialNumber leaves as it is).
        /// </summary>
        private PrintProductModelResult PrintCodes(int productModelID, int count, int runningNumber, string serialNumber)
        {
            ModelRow m;
            string error = CheckModel(Caller(), productModelID, count, false, out m);
            if (error != null)
            {
                return Fail<PrintProductModelResult>(error);
            }
            long start = 0;
            bool given = !string.IsNullOrEmpty(serialNumber) && long.TryParse(serialNumber, out start);
            if (!given)
            {
                start = runningNumber > 0 ? runningNumber : m.LastSerial + 1;
            }
            int length = Math.Max(string.IsNullOrEmpty(serialNumber) ? 0 : serialNumber.Length, customers[m.Customer].EnterpriseBarcodeSerialLen);
            var issued = new List<CodeRow>();
            for (long s = start; s < start + count; s++)
            {
                issued.Add(Issue(m, s.ToString(CultureInfo.InvariantCulture).PadLeft(length, '0'), new string[0]));
                m.LastSerial = given ? m.LastSerial : Math.Max(m.LastSerial, s);
            }
            return new PrintProductModelResult { dataset = CodeSet(issued) };
        }

        private CodeRow Issue(ModelRow m, string serial, string[] texts)
        {
            if (serial == null)
            {
                serial = (++m.LastSerial).ToString(CultureInfo.InvariantCulture).PadLeft(customers[m.Customer].EnterpriseBarcodeSerialLen, '0');
            }
            var code = new CodeRow { Barcode = NextCode(), Model = m, Serial = serial, Texts = texts, ProductionDate = DateTime.Today };
            codes.Add(code);
            return code;
        }

        private string NextCode()
        {
            return DateTime.Today.ToString("yyMMdd") + (++codeCounter).ToString("D10");
        }

        /// <summary>The print rows: 0 code, 1 model, 2 category, 3 customer, 4 service tel, 5 left text,
        /// 6 bottom text, 7 model ID, 8 production date, 9 serial, 10 enterprise prefix, 11-13 extra texts.</summary>
        private DataSet CodeSet(IEnumerable<CodeRow> rows)
        {
            return Set(rows.Select(c => new object[]
                {
                    c.Barcode, c.Model.ProductModelName, c.Model.ProductCategoryName, customers[c.Model.Customer].CustomerName, customers[c.Model.Customer].ServiceTel,
                    c.Model.PrintLeftString, c.Model.PrintBottomString, c.Model.ID, c.ProductionDate, c.Serial, c.Model.EnterpriseBarcode,
                    c.Texts.ElementAtOrDefault(0) ?? "", c.Texts.ElementAtOrDefault(1) ?? "", c.Texts.ElementAtOrDefault(2) ?? "",
                }),
                "Barcode", "ProductModelName", "ProductCategoryName", "CustomerName", "ServiceTel", "PrintLeftString", "PrintBottomString",
                "ProductModelID", "ProductionDate", "SerialNumber", "EnterpriseBarcode", "Text1", "Text2", "Text3");
        }

        private static DataSet Set(IEnumerable<object[]> rows, params string[] columns)
        {
            List<object[]> list = rows.ToList();
            var table = new DataTable("Table");
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], list.Count > 0 && list[0][i] != null ? list[0][i].GetType() : typeof(string));
            }
            foreach (object[] row in list)
            {
                table.Rows.Add(row);
            }
            var set = new DataSet("NewDataSet");
            set.Tables.Add(table);
            return set;
        }

        private static T Fail<T>(string message) where T : Result, new()
        {
            return new T { error = 1, message = message };
        }

        /// <summary>Sets the properties or fields named by the element's attributes.</summary>
        private static T Fill<T>(XElement e, T target)
        {
            foreach (XAttribute a in e.Attributes())
            {
                var p = typeof(T).GetProperty(a.Name.LocalName);
                var f = typeof(T).GetField(a.Name.LocalName);
                Type type = p != null ? p.PropertyType : f != null ? f.FieldType : null;
                if (type == null)
                {
                    continue;
                }
                object value = Convert.ChangeType(a.Value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
                if (p != null)
                {
                    p.SetValue(target, value);
                }
                else
                {
                    f.SetValue(target, value);
                }
            }
            return target;
        }

        private class UserRow
        {
            public long ID;
            public string UserName, Password, RealName, Mobile;
            public int Customer;
            public bool PrintBarcode, PrintDress;
        }

        private class ModelRow
        {
            public int ID, Customer, CustomFlag, ShowProductCode;
            public string ProductModelName, ProductCategoryName, Brand, MaterialName, PrintLeftString = "", PrintBottomString = "", EnterpriseBarcode = "";
            public decimal RetailPrice;
            public long LastSerial;
            public DressModel Dress;
            public int[] WashingMethods = new int[0];
        }

        private class CodeRow
        {
            public string Barcode, Serial;
            public string[] Texts;
            public ModelRow Model;
            public DateTime ProductionDate;
        }

        private class PackRow
        {
            public string Barcode, Number, Address;
            public ModelRow Model;
            public int Count;
            public DateTime Date;
        }

        private class OrderRow
        {
            public long ID;
            public int Customer;
            public string Number, Buyer, Seller, State, Remark;
            public DateTime CreateTime;
            public List<LineRow> Lines;
            public List<CodeRow> Codes = new List<CodeRow>();
        }

        private class LineRow
        {
            public ModelRow Model;
            public decimal Price;
            public int Total;
            public bool Printed;
        }
    }
}
