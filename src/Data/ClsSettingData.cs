/*
 * Holds the settings of the selected family: the terminal, network and contact output configs as
 * read from files, plus TerminalList, a merged per-terminal view that the editing methods change.
 * ReadTerminalConfig_All builds TerminalList by joining the three configs on terminal OID.
 * WriteTerminalConfig_All splits it back into new terminal and network lists and keeps the old
 * ones so RecoveryTerminalConfig_All can restore them if a file write fails. The class also
 * formats display names for measure elements and expressions and fills a TreeView with the parent
 * terminal and its children. Some checks read the global ClsProgram.gFmlManager.TerminalConfig
 * rather than this instance.
 */
namespace SoltaRio.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using SoltaRio.Util.ClsException;

    /// <summary>
    /// 設定データ
    /// </summary>
    public class ClsSettingData
    {
        /// <summary>
        /// The terminal ID that marks the parent. RenumberTerminalID gives the other terminals IDs
        /// from 2 upward.
        /// </summary>
        public static int C_PARENT_ID = 1;

        public static int C_CHILD_MIN_ID = 1;

        private static int C_MAX_ID = Int32.MaxValue;

        /// <summary>
        /// Upper end of the child ID search: AvailableChildTerminalID tries 1 to 31.
        /// </summary>
        private static int C_CHILD_MAX_ID = 32;

        public static int C_TERMINAL_MAX = 32;

        public static int C_COMPRESSOR_MIN = 2;

        /// <summary>
        /// Upper end of the Modbus address search: AvailableChildTerminalModbusAddress tries 1 to
        /// 246.
        /// </summary>
        private static int C_CHILD_MAX_MODBUS_ADD = 247;

        /// <summary>
        /// Snapshots taken by WriteTerminalConfig_All and restored then cleared by
        /// RecoveryTerminalConfig_All. After a successful write they still hold the previous lists.
        /// </summary>
        private List<ClsTerminalData> saveTerminalList;
        private List<ClsNetworkData> saveNetworkList;

        /// <summary>
        /// Both configs are private, so they change only through the read, write and rebuild
        /// methods below.
        /// </summary>
        private ClsTerminalConfig TerminalConfig { get; set; }

        private ClsNetworkConfig NetworkConfig { get; set; }

        public ClsContactOutputConfig ContactOutputConfig { get; set; }

        public List<ClsConfigData> TerminalList { get; set; }

        public ClsSettingData()
        {
            this.TerminalConfig = new ClsTerminalConfig();
            this.NetworkConfig = new ClsNetworkConfig();
            this.ContactOutputConfig = new ClsContactOutputConfig();
            this.TerminalList = new List<ClsConfigData>();
        }

        /// <summary>
        /// Convenience overload that always appends the unit in brackets and discards the separate
        /// unit name.
        /// </summary>
        public string GetMeasureElementName(ClsMeasureElementData measureElement)
        {
            string measureElementUnitName = string.Empty;
            bool addUnitName = true;

            return this.GetMeasureElementName(measureElement, addUnitName, out measureElementUnitName);
        }

        /// <summary>
        /// Looks up the terminal by OID in the file-based TerminalConfig, the unit by its index,
        /// and the measure item by model through ClsProgram.gModelMgr; if any lookup fails it
        /// returns an empty string. For example, unit Comp1 on a multi-circuit model with circuit A
        /// and item Pressure in MPa gives "Comp1(A)_Pressure[MPa]", or "Comp1(A)_Pressure" with the
        /// out value "MPa" when addUnitName is false.
        /// </summary>
        public string GetMeasureElementName(ClsMeasureElementData measureElement, bool addUnitName, out string measureElementUnitName)
        {
            string measureElementName = string.Empty;
            measureElementUnitName = string.Empty;
            if(measureElement != null)
            {
                ClsTerminalData terminal = this.TerminalConfig.FindTerminal(measureElement.TerminalOID);
                if(terminal != null)
                {
                    ClsUnitData unit = terminal.Unit((int)measureElement.UnitIdx);
                    if(unit != null)
                    {
                        string unitLabel = unit.Name;
                        // C最高室外
                        if(ClsProgram.gModelMgr.isMultiCircuit(unit.Model))
                        {
                            unitLabel = unitLabel + "(" + measureElement.CircuitName + ")";
                        }

                        ClsMeasureItem measureItem = ClsProgram.gModelMgr.FindMeasureItem(unit.Model, measureElement.MeasureItemID);
                        if(measureItem != null)
                        {
                            // With no unit, both forms give the same name and the out value stays
                            // empty.
                            if(string.IsNullOrEmpty(measureItem.Unit))
                            {
                                // 単位なし
                                measureElementName = string.Format("{0}_{1}",
                                                                   unitLabel, measureItem.Name);
                            }
                            else
                            {
                                if(addUnitName == false)
                                {
                                    measureElementName = string.Format("{0}_{1}",
                                                                       unitLabel, measureItem.Name);
                                    measureElementUnitName = measureItem.Unit;
                                }
                                else
                                {
                                    measureElementName = string.Format("{0}_{1}[{2}]",
                                                                       unitLabel, measureItem.Name, measureItem.Unit);
                                    measureElementUnitName = measureItem.Unit;
                                }
                            }
                        }
                    }
                }
            }

            return measureElementName;
        }

        /// <summary>
        /// Digital elements map to the ON or OFF constant, floats use ToString in the current
        /// culture, and measure elements use the name with the unit. Any other type gives an empty
        /// string.
        /// </summary>
        public string GetExpressionElementName(ClsExpressionElementData expressionElement)
        {
            string elementName = string.Empty;
            switch(expressionElement.ElementType)
            {
                case ClsExpressionElementData.E_ELEMENT_TYPE.Digital:
                    if(expressionElement.DigitalElement == ClsExpressionElementData.E_DIGITAL_ELEMENT.ON)
                    {
                        elementName = ClsExpressionElementData.C_DIGITAL_ELEMENT_ON;
                    }
                    else
                    {
                        elementName = ClsExpressionElementData.C_DIGITAL_ELEMENT_OFF;
                    }
                    break;

                case ClsExpressionElementData.E_ELEMENT_TYPE.Float:
                    elementName = expressionElement.FloatElement.ToString();
                    break;

                case ClsExpressionElementData.E_ELEMENT_TYPE.Measure:
                    elementName = this.GetMeasureElementName(expressionElement.MeasureElement);
                    break;
            }
            return elementName;
        }

        /// <summary>
        /// A condition joins both elements and the operator with spaces, for example
        /// "Comp1_Pressure[MPa] &gt; 0.5". A logical operator shows only its operator string, and
        /// other types give an empty string.
        /// </summary>
        public string GetExpressionName(ClsExpressionData expression)
        {
            string expressionName = string.Empty;
            switch(expression.ExpressionType)
            {
                case ClsExpressionData.E_EXPRESSION_TYPE.Condition:
                    expressionName = string.Format("{0} {1} {2}",
                                                   this.GetExpressionElementName(expression.Element1),
                                                   expression.OperatorString,
                                                   this.GetExpressionElementName(expression.Element2));
                    break;

                case ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator:
                    expressionName = expression.LogicalOperatorString;
                    break;
            }

            return expressionName;
        }



        /// <summary>
        /// 端末リストの作成
        /// </summary>
        /// <param name="tv">TreeView</param>
        /// <returns></returns>
        public bool CreateTerminalList(TreeView tv)
        {
            return this.CreateTerminalList(tv,
                                           string.Empty,
                                           string.Empty);
        }


        /// <summary>
        /// 端末リストの作成
        /// </summary>
        /// <param name="tv">TreeView</param>
        /// <param name="optionParentName">親アドレス付加情報</param>
        /// <param name="optionChildName">子アドレス付加情報</param>
        /// <returns></returns>
        public bool CreateTerminalList(TreeView tv, string optionParentName, string optionChildName)
        {
            bool result = true;

            string fmtPrnt = "";
            string fmtChld = "";
            int cnt = 0;

            try
            {
                TreeNode node = new TreeNode();
                string buf = string.Empty;
                cnt = this.GetTerminalDataCount();
                // With several terminals the parent shows "1:Main" and a child with address 5
                // shows "2:Sub [#5]". A lone terminal shows its own address, as in "1:Main [#1]".
                if(cnt > 1)
                {
                    fmtPrnt = "{0}:{1}";
                    fmtChld = "{0}:{1} [#{2}]";
                }
                else
                {
                    fmtPrnt = "{0}:{1} [#{2}]";
                    fmtChld = "";
                }

                if(cnt == this.NetworkConfig.NetworkList.Count)
                {
                    ClsTerminalData terminal = new ClsTerminalData();
                    ClsNetworkData network = new ClsNetworkData();
                    for(int n = 0; n < cnt; n++)
                    {
                        terminal = this.TerminalConfig.TerminalList[n];
                        network = this.NetworkConfig.NetworkList[n];

                        // ID : ユニット名 : Modbus番地
                        string id = terminal.ID.ToString();
                        string name = terminal.MainUnit.Name;
                        string modbusAddress = network.Modbus.Address.ToString();

                        // 親
                        if(terminal.ID == C_PARENT_ID)
                        {
                            // 親アドレスにアドレス付加情報を付ける
                            name = name + optionParentName;

                            // 親端末用に作成した文字列をセットする
                            buf = string.Format(fmtPrnt, id, name, modbusAddress);
                            node.Text = buf;
                            node.Tag = terminal.OID;
                            tv.Nodes.Add(node);
                        }
                        // 子
                        else
                        {
                            // 子アドレスにアドレス付加情報を付ける
                            name = name + optionChildName;

                            // 子端末用に作成した文字列をリストに追加する
                            buf = string.Format(fmtChld, id, name, modbusAddress);
                            TreeNode node2 = new TreeNode();
                            node2.Text = buf;
                            node2.Tag = terminal.OID;
                            node.Nodes.Add(node2);
                        }
                    }
                }
                else
                {
                    throw new ClsTerminalException();
                }
            }
            catch
            {
                // 例外発生時にリスト作成中力が残らないよう、ここで全部クリアしておく
                tv.Nodes.Clear();
                // Any exception raised while building lands here, and the clear above also removes
                // nodes the tree held before the call.
                result = false;
            }

            return result;
        }


        /// <summary>
        /// 端末リストの要素数を取得する
        /// </summary>
        /// <returns>ターミナル数</returns>
        public int GetTerminalDataCount()
        {
            if(this.TerminalConfig.TerminalList == null)
            {
                return 0;
            }

            return this.TerminalConfig.TerminalList.Count;
        }


        /// <summary>
        /// コントロールタイプ名称を取得する
        /// </summary>
        /// <returns>コントロールタイプ名称</returns>
        public string CollectControlTypeName(out string controlTypeName)
        {
            string str = "";
            if(ContactOutputConfig == null)
            {
                // 設定がなかったら終了
                str = string.Empty;
                controlTypeName = string.Empty;
            }
            else
            {
                ControlTypeEnum controlType = ContactOutputConfig.ControlType;
                str = ((int)ContactOutputConfig.ControlType).ToString();

                switch(controlType)
                {
                    case ControlTypeEnum.Interlock:
                        controlTypeName = Resource.Application.ID010803;
                        break;
                    case ControlTypeEnum.Compressor:
                        controlTypeName = Resource.Application.ID010804;
                        break;
                    case ControlTypeEnum.Schedule:
                        controlTypeName = Resource.Application.ID010805;
                        break;
                    default:
                        str = string.Empty;
                        controlTypeName = string.Empty;
                        break;
                }
            }
            return str;
        }


        /// <summary>
        /// Returns the smallest unused OID from 1 upward; for example, OIDs 1, 2 and 4 give 3. Each
        /// candidate scans the whole list.
        /// </summary>
        public int AvailableChildTerminalOID
        {
            get
            {
                if(this.TerminalList == null ||
                   this.TerminalList.Count == 0)
                {
                    return C_CHILD_MIN_ID;
                }

                // 使用可能な最初の番号を返す（連番である必要はない）
                for(int i = C_CHILD_MIN_ID; i < C_MAX_ID; i++)
                {
                    if(this.TerminalList.Exists((x) => x.OID == i) == false)
                    {
                        return i;
                    }
                }
                return C_MAX_ID;
            }
        }


        /// <summary>
        /// Returns the smallest ID from 1 to 31 that is not in use; for example, IDs 1, 2 and 3
        /// give 4. When all of them are taken it returns 32 without checking that value.
        /// </summary>
        public int AvailableChildTerminalID
        {
            get
            {
                if(this.TerminalList == null ||
                   this.TerminalList.Count == 0)
                {
                    return C_CHILD_MIN_ID;
                }

                // 使用可能な最初の番号を返す（連番である必要はない）
                for(int i = C_CHILD_MIN_ID; i < C_CHILD_MAX_ID; i++)
                {
                    if(this.TerminalList.Exists((x) => x.ID == i) == false)
                    {
                        return i;
                    }
                }
                return C_CHILD_MAX_ID;
            }
        }


        /// <summary>
        /// Returns the lowest free address from 1 to 246, or 247 when all are taken. It reads
        /// x.Modbus.Address, so every terminal in the list needs a Modbus object.
        /// </summary>
        public int AvailableChildTerminalModbusAddress
        {
            get
            {
                if(this.TerminalList == null ||
                   this.TerminalList.Count == 0)
                {
                    return C_CHILD_MIN_ID;
                }

                // 使用可能な最低の番号を返す（連番である必要がある）
                for(int i = C_CHILD_MIN_ID; i < C_CHILD_MAX_MODBUS_ADD; i++)
                {
                    if(this.TerminalList.Exists((x) => x.Modbus.Address == i) == false)
                    {
                        return i;
                    }
                }
                return C_CHILD_MAX_MODBUS_ADD;
            }
        }



        /// <summary>
        /// The parent is the entry whose ID is 1. The result is null when the list is empty or has
        /// no such entry.
        /// </summary>
        public ClsConfigData ParentTerminal
        {
            get
            {
                if(this.TerminalList == null ||
                   this.TerminalList.Count == 0)
                {
                    return null;
                }

                return (from data in this.TerminalList
                        where data.ID == C_PARENT_ID
                        select data).FirstOrDefault();
            }
        }

        public ClsConfigData FindTerminal(int terminalOID)
        {
            if(this.TerminalList == null)
            {
                return null;
            }

            return (from data in this.TerminalList
                    where data.OID == terminalOID
                    select data).FirstOrDefault();
        }

        /// <summary>
        /// Copies the identity, network and unit fields onto the stored entry with the same OID,
        /// keeping that object in place. Contact and analog outputs are not copied, and an unknown
        /// OID is ignored.
        /// </summary>
        public void UpdateTerminal(ClsConfigData data)
        {
            ClsConfigData findData = this.FindTerminal(data.OID);
            if(findData == null)
            {
                return;
            }

            findData.ID = data.ID;
            findData.Modbus = data.Modbus;
            findData.Ethernet = data.Ethernet;
            findData.MainUnit = data.MainUnit;
            findData.ExtensionUnit1 = data.ExtensionUnit1;
            findData.ExtensionUnit2 = data.ExtensionUnit2;
            findData.ExtensionUnit3 = data.ExtensionUnit3;
        }

        /// <summary>
        /// A null list silently drops the entry. OIDs and IDs are not checked for duplicates.
        /// </summary>
        public void AddTerminal(ClsConfigData data)
        {
            if(this.TerminalList == null)
            {
                return;
            }

            this.TerminalList.Add(data);
        }

        /// <summary>
        /// After removing the terminal, the remaining children are renumbered. When only one
        /// terminal is left, its Modbus settings are reset to a new ClsModbusData. For example,
        /// deleting ID 2 from IDs 1, 2 and 3 makes the former 3 become 2.
        /// </summary>
        public void DeleteTerminal(int terminalOID)
        {
            if(this.TerminalList == null)
            {
                return;
            }

            this.TerminalList.RemoveAll((x) => x.OID == terminalOID);

            this.RenumberTerminalID();

            if(this.TerminalList.Count == 1)
            {
                this.TerminalList[0].Modbus = new ClsModbusData();
            }
        }


        /// <summary>
        /// Walks the list in order and skips the parent, so children get 2, 3, 4 and so on while
        /// the parent's ID is left as it is.
        /// </summary>
        public void RenumberTerminalID()
        {
            int index = 2;
            foreach(ClsConfigData data in TerminalList)
            {
                if(data.IsParent == false)
                {
                    data.ID = index++;
                }
            }
        }


        /// <summary>
        /// Starts TerminalList afresh from the file-based terminal list. Network and output data
        /// are joined by OID, and a terminal with no match keeps its defaults. Unit, Modbus and
        /// output objects are shared with the source configs rather than copied.
        /// </summary>
        public void ReadTerminalConfig_All()
        {
            this.TerminalList = new List<ClsConfigData>();

            foreach(ClsTerminalData tData in this.TerminalConfig.TerminalList)
            {
                ClsConfigData data = new ClsConfigData();
                data.OID = tData.OID;
                data.ID = tData.ID;
                data.MainUnit = tData.MainUnit;
                data.ExtensionUnit1 = tData.ExtensionUnit1;
                data.ExtensionUnit2 = tData.ExtensionUnit2;
                data.ExtensionUnit3 = tData.ExtensionUnit3;

                ClsNetworkData nData = this.NetworkConfig.FindTerminal(tData.OID);
                if(nData != null)
                {
                    data.Modbus = nData.Modbus;
                    data.Ethernet = nData.Ethernet;
                }

                ClsControlData output = this.ContactOutputConfig.FindContactOutputList(tData.OID);
                if(output != null)
                {
                    data.ContactOutputList.AddRange(output.ContactOutputList);
                    data.AnalogOutputData = output.AnalogOutputData;
                }

                this.TerminalList.Add(data);
            }
        }

        /// <summary>
        /// Replaces both file-based lists with ones rebuilt from TerminalList in the same order, so
        /// the network entry at each index belongs to the terminal at that index, as
        /// CreateTerminalList requires.
        /// </summary>
        public void WriteTerminalConfig_All()
        {
            this.saveTerminalList = this.TerminalConfig.TerminalList;
            this.saveNetworkList = this.NetworkConfig.NetworkList;

            this.TerminalConfig.TerminalList = new List<ClsTerminalData>();
            this.NetworkConfig.NetworkList = new List<ClsNetworkData>();

            foreach(ClsConfigData data in this.TerminalList)
            {
                ClsTerminalData tData = new ClsTerminalData();
                ClsNetworkData nData = new ClsNetworkData();

                tData.OID = data.OID;
                tData.ID = data.ID;
                tData.MainUnit = data.MainUnit;
                tData.ExtensionUnit1 = data.ExtensionUnit1;
                tData.ExtensionUnit2 = data.ExtensionUnit2;
                tData.ExtensionUnit3 = data.ExtensionUnit3;

                nData.OID = data.OID;
                nData.Modbus = data.Modbus;
                nData.Ethernet = data.Ethernet;

                this.TerminalConfig.TerminalList.Add(tData);
                this.NetworkConfig.NetworkList.Add(nData);
            }
        }

        /// <summary>
        /// Meant to follow WriteTerminalConfig_All. Called without a prior snapshot, or twice, it
        /// sets both lists to null.
        /// </summary>
        public void RecoveryTerminalConfig_All()
        {
            this.TerminalConfig.TerminalList = this.saveTerminalList;
            this.NetworkConfig.NetworkList = this.saveNetworkList;

            this.saveTerminalList = null;
            this.saveNetworkList = null;
        }


        /// <summary>
        /// Each read replaces its config object only after the file read returns, so a throwing
        /// read leaves the previous config in place.
        /// </summary>
        public void ReadTerminalConfig(string TerminalConfigPath)
        {
            ClsTerminalConfigFile file = new ClsTerminalConfigFile();
            this.TerminalConfig = file.Read(TerminalConfigPath);
        }

        public void WriteTerminalConfig(string TerminalConfigPath)
        {
            ClsTerminalConfigFile file = new ClsTerminalConfigFile();
            file.Write(TerminalConfigPath, this.TerminalConfig);
        }

        public void ReadNetworkConfig(string NetworkConfigPath)
        {
            ClsNetworkConfigFile file = new ClsNetworkConfigFile();
            this.NetworkConfig = file.Read(NetworkConfigPath);
        }

        public void WriteNetworkConfig(string NetworkConfigPath)
        {
            ClsNetworkConfigFile file = new ClsNetworkConfigFile();
            file.Write(NetworkConfigPath, this.NetworkConfig);
        }

        public void ReadContactOutputConfig(string ContactConfigPath)
        {
            ClsContactOutputConfigFile file = new ClsContactOutputConfigFile();
            this.ContactOutputConfig = file.Read(ContactConfigPath);
        }

        public void clearContactOutputConfig(ControlTypeEnum ct)
        {
            this.ContactOutputConfig.clearContactOutputConfig(ct);
        }

        /// <summary>
        /// 全端末から接点出力・アナログ出力データをクリアする
        /// </summary>
        public void clearTerminalListContactOutput()
        {
            foreach(ClsConfigData cfgdata in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                cfgdata.ContactOutputList = new List<ClsContactOutputData>();
                cfgdata.AnalogOutputData = null;
            }
        }

        public void WriteContactOutputConfig(string ContactConfigPath)
        {
            ClsContactOutputConfigFile file = new ClsContactOutputConfigFile();
            file.Write(ContactConfigPath, this.ContactOutputConfig);
        }




        /// <summary>
        /// 測定要素が登録されているか判定する
        /// </summary>
        /// <param name="oid">端末OID</param>
        /// <param name="unitIdx">ユニット位置</param>
        /// <returns>true：登録されている、false：登録されていない</returns>
        public bool IsRegisteredMeasureElement(int oid, UnitIdxEnum unitIdx)
        {
            foreach(ClsConfigData terminal in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                // 接点出力ユニット
                foreach(ClsContactOutputData contactOutput in terminal.ContactOutputList)
                {
                    if(contactOutput.IsMatchTerminalOID(oid, unitIdx) == true)
                    {
                        return true;
                    }
                }

                // アナログ出力ユニット
                if(terminal.AnalogOutputData != null)
                {
                    if(terminal.AnalogOutputData.IsMatchTerminalOID(oid, unitIdx) == true)
                    {
                        return true;
                    }
                }
            }

            if(ContactOutputConfig.ControlData != null)
            {
                // コンプレッサ負荷配分
                if(ContactOutputConfig.ControlData.CompData != null)
                {
                    if(ContactOutputConfig.ControlData.CompData.IsMatchTerminalOID(oid, unitIdx) == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// コンプレッサ使用日パターンデータが作成されているか
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        public bool IsExistCompDataDaily(int oid)
        {
            // 台数制御の時のみチェック
            ClsControlData cd = ContactOutputConfig.ControlData;
            if(cd != null && cd.CompDataList != null && cd.CompDataList.Count != 0)
            {
                foreach(ClsCompNumberData nd in cd.CompDataList)
                {
                    if(nd.ContactAllocation.LoadUnload.ContactOutputData.OID == oid)
                    {
                        return true;
                    }
                }
            }
            if(cd != null && cd.DailyPatternDataList != null && cd.DailyPatternDataList.Count != 0)
            {
                foreach(ClsDailyPatternData pd in cd.DailyPatternDataList)
                {
                    if(pd.TerminalList != null)
                    {
                        if(IsExistTerminalList(pd.TerminalList, oid) == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A linear scan that returns true at the first terminal whose OID matches.
        /// </summary>
        private bool IsExistTerminalList(List<ClsDailyPatternTerminalData> dailyTerminals, int oid)
        {
            if(dailyTerminals.Count != 0)
            {
                foreach(ClsDailyPatternTerminalData td in dailyTerminals)
                {
                    if(td.OID == oid)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
