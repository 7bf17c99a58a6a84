/*
 * Runs the settings dialog for the parent unit and its child terminals, all held in the shared
 * ClsProgram.gFmlManager.TerminalConfig. initForm rebuilds the tree and the combo lists from that
 * configuration. Each change of tree selection runs SetControlDispState, which shows the panels
 * that fit the parent or a child, resets the inputs with InitDisp and then fills them from the
 * selected terminal with SetDisp. The Add, Delete and Register handlers change the configuration
 * and write it out with WriteTerminalConfig_All; on success they call initForm again and pick a
 * new selection, because the rebuilt tree holds new node objects. ChkInput and the extension-unit
 * combo handlers keep the entries consistent before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util;
using  SoltaRio.Util.ClsException;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// 子機設定画面
    /// </summary>
    public partial class FrmTerminalSetting : Form
    {
        #region フィールド
        // 拡張ユニットのモデル（デフォルト）
        private static String C_UNIT_A2 = "EMU4-A2";
        /// <summary>
        /// Both model names are compared with the selected extension-unit text in ChkExUnit, which
        /// accepts a C_UNIT_A2 unit only when an earlier slot holds a C_UNIT_VA2 unit.
        /// </summary>
        private static String C_UNIT_VA2 = "EMU4-VA2";

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmTerminalSetting()
        {
            // Builds every control and wires Load, the tree's SelectionChanged, the three button
            // Clicks and the SelectedIndexChanged of the three extension combos to the handlers
            // below.
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void FrmTerminalSetting_Load(object sender, EventArgs e)
        {
            // initForm must run first because it clears and refills the tree; Nodes[0] is the top
            // node, which this class treats as the parent throughout.
            this.initForm();
            // Selecting the parent node first shows the parent's settings when the dialog opens.
            this.tvTerminal.SelectedNode = this.tvTerminal.Nodes[0];
            this.tvTerminal.Focus();
        }

        /// <summary>
        /// 選択ノード変更イベント
        /// </summary>
        /// <param name="selectedTerminal">変更後選択端末Dataオブジェクト</param>
        private void tvTerminal_SelectionChanged(
            ClsConfigData selectedTerminal)
        {
            // The passed terminal object is not needed, since SetControlDispState and SetDisp read
            // the selection again through Nodes[0].IsSelected and SelectedTerminalOID.
            this.SetControlDispState();
        }

        /// <summary>
        /// [追加]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void btnAddTerminal_Click(object sender, EventArgs e)
        {
            // blnRet stays false on the early return and on a caught exception, so the finally
            // block rebuilds the form only after AddTerminal has finished without throwing.
            Boolean blnRet = false;

            // Try-Catch-Finally文
            try
            {
                // IsExistDeleteDailyPattern works from the terminal count plus one, so adding is
                // refused while a schedule daily pattern exists among the pattern numbers chosen
                // for the larger count.
                if (this.IsExistDeleteDailyPattern())
                {
                    // 日パターンを使用している場合、メッセージボックス表示
                    ClsAppMessage.ShowWarning(Application.ID020714);
                    // A return inside try still runs the finally block, but with blnRet false it
                    // changes nothing.
                    return;
                }

                // 子機Dataオブジェクト 追加
                this.AddTerminal();

                // 処理成功フラグ変更
                blnRet = true;
            }
            catch(ClsTerminalException exTerminal)
            {
                // AddTerminal has already taken the new terminal out of memory before it rethrows,
                // so only a message is needed here; exception types other than these two are not
                // caught.
                ClsAppMessage.ShowError(Application.ID020708, exTerminal);
            }
            catch (ClsNetworkException exNet)
            {
                // Network write failures get their own message, separate from
                // terminal-configuration failures.
                ClsAppMessage.ShowError(Application.ID020709, exNet);
            }
            finally
            {
                // Only a successful add rebuilds the tree; after a failure the old nodes and the
                // selection stay as they were.
                if (blnRet)
                {
                    // コントロール初期化
                    this.initForm();
                    // After the rebuild the last child node under the parent is selected, so the
                    // detail area refreshes for that terminal.
                    this.tvTerminal.SelectedNode
                        = this.tvTerminal.Nodes[0].Nodes
                            [this.tvTerminal.Nodes[0].Nodes.Count - 1];
                    this.tvTerminal.Focus();
                }
            }
        }

        /// <summary>
        /// [削除]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void btnDeleteTermimal_Click(object sender, EventArgs e)
        {
            // idx keeps the deleted node's position among the parent's children; the tree is
            // rebuilt before GetDeleteAfterSelectNode turns it back into a node.
            Boolean blnRet = false;
            int idx = 0;
            // The OID is read before anything changes. The contact-output check below runs outside
            // the try block, so an exception from it is not caught by this handler.
            int delOid = this.tvTerminal.SelectedTerminalOID;

            // 接点出力使用チェック
            if (this.IsExistContactOutput(delOid))
            {
                // 接点の場合、メッセージボックス表示
                ClsAppMessage.ShowWarning(Application.ID020712);
                // A terminal still used by analog or contact outputs, or by daily comparison data,
                // cannot be deleted, and nothing is changed.
                return;
            }

            // Try-Catch-Finally文
            try
            {
                // 次に選択状態とするノードIndex記録
                idx = this.tvTerminal.SelectedNode.Index;

                // 子機Dataオブジェクト 削除
                blnRet = this.DeleteTermimal(delOid);
            }
            catch (ClsTerminalException exTerminal)
            {
                // DeleteTermimal has already put the terminal back into memory before rethrowing,
                // so the message is shown over the unchanged tree.
                ClsAppMessage.ShowError(Application.ID020708, exTerminal);
            }
            catch (ClsNetworkException exNet)
            {
                ClsAppMessage.ShowError(Application.ID020709, exNet);
            }
            finally
            {
                // blnRet is true only when DeleteTermimal returned normally, that is, after the
                // files were written.
                if (blnRet)
                {
                    // コントロール初期化
                    this.initForm();

                    // For example, with three children and the last one (index 2) deleted, the
                    // rebuilt tree has two children and index 1 is selected.
                    this.tvTerminal.SelectedNode
                        = this.GetDeleteAfterSelectNode(idx);
                    this.tvTerminal.Focus();
                }
            }
        }

        /// <summary>
        /// [登録]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // idx records which node to reselect after initForm has replaced every node.
            Boolean blnRet = false;
            int idx = 0;

            try
            {
                // The value -1 marks the parent, which is not among Nodes[0].Nodes and is
                // reselected as Nodes[0] itself.
                if (this.tvTerminal.Nodes[0].IsSelected)
                {
                    idx = -1;
                }
                else
                {
                    // The child's position under the parent; Register replaces a terminal and adds
                    // none, so the same index points at the same terminal after the rebuild.
                    idx = this.tvTerminal.SelectedNode.Index;
                }

                // 子機Dataオブジェクト 更新(子機の上書き）
                blnRet = this.Register();
            }
            catch (ClsTerminalException exTerminal)
            {
                // Register rethrows write failures from WriteTerminalConfig_All, so these catches
                // show the error and leave blnRet false.
                ClsAppMessage.ShowError(Application.ID020708, exTerminal);
            }
            catch (ClsNetworkException exNet)
            {
                ClsAppMessage.ShowError(Application.ID020709, exNet);
            }
            finally
            {
                // blnRet is false both after an exception and when ChkInput rejected the input,
                // and in both cases the form is not rebuilt.
                if (blnRet)
                {
                    // コントロール初期化
                    this.initForm();

                    // The same node is reselected, which runs SetControlDispState again so the
                    // fields show the stored values as saved.
                    if (idx == -1)
                    {
                        this.tvTerminal.SelectedNode =
                            this.tvTerminal.Nodes[0];
                    }
                    else
                    {
                        this.tvTerminal.SelectedNode
                            = this.tvTerminal.Nodes[0].Nodes[idx];
                    }
                    // Focus goes back to the tree before the success message appears.
                    this.tvTerminal.Focus();

                    // 成功メッセージを表示
                    ClsAppMessage.Show(Application.ID020715);
                }
            }
        }

        /// <summary>
        /// 拡張ユニットドロップダウンリスト変更イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void cmbExUnit_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            // All three extension combos share this handler; each one's ExUnitNo, set in
            // SetComboListItems, tells which unit slot the sender stands for.
            ClsFramedComboBox cmbExUnit =
                (ClsFramedComboBox)sender;

            // Equal indexes mean the change came from code that set PrevSelectedIndex first, as
            // InitDisp does, or from the revert below. Returning here keeps such changes from
            // running the check and the cascade again.
            if (cmbExUnit.SelectedIndex == cmbExUnit.PrevSelectedIndex)
            {
                return;
            }

            int terminalOid = this.tvTerminal.SelectedTerminalOID;
            // IsRegisteredMeasureElement is asked by terminal OID and slot; the model of a slot
            // that already has measure elements registered cannot be changed.
            if (!ClsProgram.gFmlManager.TerminalConfig.IsRegisteredMeasureElement(terminalOid, cmbExUnit.ExUnitNo))
            {
                this.cmbExUnit_SelectedIndexChangedProc(cmbExUnit);
            }
            else
            {
                // The warning is shown before the selection is put back, so the user sees why the
                // choice was refused.
                ClsAppMessage.ShowWarning(Resource.Application.ID020711);
                // Putting the previous index back raises this handler again, and it returns at the
                // equality check above because the index now equals PrevSelectedIndex.
                cmbExUnit.SelectedIndex = cmbExUnit.PrevSelectedIndex;
                cmbExUnit.Focus();
            }
        }

        /// <summary>
        /// Changes the selection and enabled state of later slots so that slots can only be emptied
        /// from the end; its caller has already checked the measure-element rule for the sender.
        /// </summary>
        private void cmbExUnit_SelectedIndexChangedProc(
            ClsFramedComboBox cmbTemp)
        {
            // The sender is matched to a slot by its control name.
            if (cmbTemp.Name == this.cmbExUnit1.Name)
            {
                // Emptying slot 1 first empties slot 2. That assignment raises the handler for
                // slot 2, which either empties slot 3 in turn or is refused and reverted when slot
                // 2 has registered measure elements.
                if (cmbTemp.SelectedIndex == 0)
                {
                    this.cmbExUnit2.SelectedIndex = 0;
                    // If slot 2 was refused it still holds a model, so slot 1 goes back to its
                    // previous model instead of being left empty in front of a filled slot.
                    if (this.cmbExUnit2.SelectedIndex == 0)
                    {
                        // The empty choice becomes slot 1's previous index, and slot 2 is disabled
                        // while slot 1 is empty.
                        cmbExUnit1.PrevSelectedIndex = 0;
                        cmbExUnit2.Enabled = false;

                    }
                    else
                    {
                        // Reverting to the unchanged PrevSelectedIndex re-enters the handler,
                        // which returns at the equality check.
                        cmbExUnit1.SelectedIndex = cmbExUnit1.PrevSelectedIndex;
                    }
                }
                else
                {
                    // A model in slot 1 becomes its new previous index and opens slot 2 for input.
                    cmbExUnit1.PrevSelectedIndex = cmbExUnit1.SelectedIndex;
                    cmbExUnit2.Enabled = true;
                }

                // The name box follows the final state of slot 1, including a revert made just
                // above.
                this.enabledExUnitName(this.cmbExUnit1, this.txtExUnit1Name);
            }
            else
                if (cmbTemp.Name == this.cmbExUnit2.Name)
                {
                    // Slot 2 applies the same rule to slot 3: slot 2 may be emptied only if slot 3
                    // can be emptied too.
                    if (cmbTemp.SelectedIndex == 0)
                    {
                        this.cmbExUnit3.SelectedIndex = 0;
                        // The check for a refused change of slot 3 works the same way as the one
                        // for slot 2 above.
                        if (this.cmbExUnit3.SelectedIndex == 0)
                        {
                            cmbExUnit2.PrevSelectedIndex = 0;
                            cmbExUnit3.Enabled = false;

                        }
                        else
                        {
                            // Slot 2 returns to its previous model because slot 3 kept its
                            // registered unit.
                            cmbExUnit2.SelectedIndex = cmbExUnit2.PrevSelectedIndex;
                        }
                    }
                    else
                    {
                        // Recording the new index lets a later revert return to this model.
                        cmbExUnit2.PrevSelectedIndex = cmbExUnit2.SelectedIndex;
                        cmbExUnit3.Enabled = true;
                    }

                    // The name box for slot 2 is cleared and disabled when slot 2 ends up empty.
                    this.enabledExUnitName(this.cmbExUnit2, this.txtExUnit2Name);
                }
                else
                {
                    // Slot 3 has no slot after it, so both branches only record the new index as
                    // the previous one.
                    if (cmbTemp.SelectedIndex == 0)
                    {
                        cmbExUnit3.PrevSelectedIndex = 0;
                    }
                    else
                    {
                        cmbExUnit3.PrevSelectedIndex = cmbExUnit3.SelectedIndex;
                    }

                    // The name box for slot 3 is enabled only when slot 3 holds a model.
                    this.enabledExUnitName(this.cmbExUnit3, this.txtExUnit3Name);
                }
        }

        /// <summary>
        /// 表示ユニット名テキストボックスのEnabledを設定する
        /// </summary>
        /// <param name="cmbExUnit">拡張ユニットドロップダウンリスト</param>
        /// <param name="txtbox">ユニット名テキストボックス</param>
        private void enabledExUnitName(ClsFramedComboBox cmbExUnit, TextBox txtbox)
        {
            //ユニット名テキストボックス
            if (cmbExUnit.SelectedIndex < 1)
            {
                // An index below 1 covers both -1 (nothing selected) and 0, the empty entry
                // SetComboListItems puts first; the name is cleared so no stale text remains.
                txtbox.Text = string.Empty;
                txtbox.Enabled = false;
            }
            else
            {
                // The text is kept when a model is chosen, so a name typed earlier survives a
                // change of model.
                txtbox.Enabled = true;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void initForm()
        {
            // [親機]
            String parentName = Application.ID010728;

            // [子機{0}]
            String terminalName = Application.ID010729;

            // The try/finally pairs BeginUpdate with EndUpdate even if building the tree throws,
            // so the tree does not stay stuck with drawing suspended.
            try
            {
                // ビュー 一時更新停止
                this.tvTerminal.BeginUpdate();

                // ビューの初期化
                this.tvTerminal.Nodes.Clear();
                // The nodes are cleared first, so every rebuild starts empty; CreateTerminalList
                // gets the tree and both resource texts read above.
                ClsProgram.gFmlManager.TerminalConfig.CreateTerminalList(this.tvTerminal, parentName, terminalName);

                // ビュー 全展開
                this.tvTerminal.ExpandAll();


                // コンボボックス項目設定
                this.SetComboListItems();

                // 詳細部表示状態設定
                this.SetControlEnebled();
            }
            finally
            {
                // ビュー 一時更新再開
                this.tvTerminal.EndUpdate();
            }
        }

        /// <summary>
        /// コンボボックス項目設定
        /// </summary>
        private void SetComboListItems()
        {
            // 親機モデルリスト取得
            List<ClsModelData> l_modelParentList 
                =  ClsProgram.gModelMgr.FindModelList("01");

            // 子機モデルリスト取得
            List<ClsModelData> l_modelTerminalList
                = ClsProgram.gModelMgr.FindModelList("02");

            // 子機 親機モデル項目追加
            this.cmbMainUnit.Items.Clear();
            // The main unit list has no empty entry, so InitDisp's Count - 1 selects the last
            // parent model, or -1 when the list is empty; ChkInput rejects -1.
            foreach (ClsModelData model in l_modelParentList)
            {
                this.cmbMainUnit.Items.Add(model.Model);
            }

            // 子機 A2拡張モデル項目追加
            this.cmbExUnit1.Items.Clear();
            // All three extension lists are cleared and refilled together, so they hold the same
            // entries.
            this.cmbExUnit2.Items.Clear();
            this.cmbExUnit3.Items.Clear();

            // Index 0 of each extension list is the empty entry meaning no unit; every test of
            // SelectedIndex against 0 or 1 in this class relies on that position.
            this.cmbExUnit1.Items.Add(String.Empty);
            this.cmbExUnit2.Items.Add(String.Empty);
            this.cmbExUnit3.Items.Add(String.Empty);
            // The models are added in the same order to all three lists, so the same index means
            // the same model in every slot.
            foreach (ClsModelData model in l_modelTerminalList)
            {
                // Each extension list gets the same models from the list of type "02".
                this.cmbExUnit1.Items.Add(model.Model);
                this.cmbExUnit2.Items.Add(model.Model);
                this.cmbExUnit3.Items.Add(model.Model);
            }

            // These values replace the MainUnit value the designer gives every combo, so the
            // SelectedIndexChanged handler checks measure elements for the correct slot.
            this.cmbExUnit1.ExUnitNo = UnitIdxEnum.ExtensionUnit1;
            this.cmbExUnit2.ExUnitNo = UnitIdxEnum.ExtensionUnit2;
            this.cmbExUnit3.ExUnitNo = UnitIdxEnum.ExtensionUnit3;

            // MODBUSボーレートリスト
            this.cmbBaudrate.Items.Clear();
            // SetDisp and Register convert between SelectedIndex and BaudrateEnum by plain casts,
            // so the order of this list must match the enum's numeric order.
            this.cmbBaudrate.Items.AddRange(
                new[] { "2400", "4800", "9600", "19200", "38400" });

            // MODBUSパリティSelectedIndex
            this.cmbParity.Items.Clear();
            // The three parity texts come from resources, and their order must match ParityEnum
            // because of the same index casts.
            this.cmbParity.Items.AddRange(new String[]
            {
                Application.ID010725,
                Application.ID010726,
                Application.ID010727
            });

            // MODBUSストップビットSelectedIndex
            this.cmbStopBit.Items.Clear();
            // Index 0 is "1" and index 1 is "2"; these indexes are cast to StopBitEnum in SetDisp
            // and Register.
            this.cmbStopBit.Items.Add("1");
            this.cmbStopBit.Items.Add("2");
        }

        /// <summary>
        /// 詳細部表示状態設定
        /// </summary>
        private void SetControlEnebled()
        {
            // 子機数取得
            int num = ClsProgram.gFmlManager.TerminalConfig.GetTerminalDataCount();
            // The test uses >=, so the Add button is disabled as soon as the count equals
            // C_TERMINAL_MAX.
            if (num >= ClsSettingData.C_TERMINAL_MAX)
            {
                // [追加]ボタン 使用不可
                this.btnAddTerminal.Enabled = false;
            }
            else
            {
                // [追加]ボタン 使用可
                this.btnAddTerminal.Enabled = true;
            }
        }

        /// <summary>
        /// 詳細部表示状態設定
        /// </summary>
        private void SetControlDispState()
        {
            // 選択中 親機の場合
            if (this.tvTerminal.Nodes[0].IsSelected)
            {
                // [削除]ボタン 使用不可
                this.btnDeleteTermimal.Enabled = false;

                // The parent's model combo is disabled, so Register stores whatever SetDisp
                // selected for it.
                this.cmbMainUnit.Enabled = false;

                // Extension units and the baud rate, parity and stop bit panel are shown only for
                // the parent.
                this.pnlExUnit.Visible = true;

                // モードが[基本]の場合
                this.pnlModbusBPS.Visible = true;

                // 注記SW 非表示
                this.lblNote_Ethernet.Visible = false;

                // MODBUS スレーブアドレス
                if (this.tvTerminal.Nodes[0].Nodes.Count == 0)
                {
                    // The parent's slave address can be edited only while it has no children; with
                    // children the panel is hidden, and Register keeps the stored address and
                    // writes fixed serial values.
                    this.pnlModbus.Visible = true;
                }
                else
                {
                    this.pnlModbus.Visible = false;
                }
            }
            else
            {
                // [削除]ボタン 使用可
                this.btnDeleteTermimal.Enabled = true;

                // A child's model combo can be changed.
                this.cmbMainUnit.Enabled = true;

                // Visibility is set before InitDisp and SetDisp run, because SetDisp, ChkInput,
                // SetExUnit and Register all branch on these Visible flags.
                this.pnlExUnit.Visible = false;

                // モードが[基本]の場合
                this.pnlModbusBPS.Visible = false;

                // 注記SW 表示
                this.lblNote_Ethernet.Visible = true;

                // MODBUS スレーブアドレス
                this.pnlModbus.Visible = true;
            }

            // 詳細部初期設定
            this.InitDisp();

            // 詳細部設定
            this.SetDisp();
        }

        /// <summary>
        /// 詳細部初期設定
        /// </summary>
        private void InitDisp()
        {
            // 親機モデルSelectedIndex
            this.cmbMainUnit.SelectedIndex =
                this.cmbMainUnit.Items.Count - 1;

            // 拡張ユニット1モデルPrevSelectedIndex
            this.cmbExUnit1.PrevSelectedIndex =
                this.cmbExUnit1.Items.Count - 1;

            // 拡張ユニット2モデルPrevSelectedIndex
            this.cmbExUnit2.PrevSelectedIndex =
                this.cmbExUnit2.Items.Count - 1;

            // 拡張ユニット3モデルPrevSelectedIndex
            this.cmbExUnit3.PrevSelectedIndex =
                this.cmbExUnit3.Items.Count - 1;


            // 拡張ユニット1モデルSelectedIndex
            this.cmbExUnit1.SelectedIndex = cmbExUnit1.PrevSelectedIndex;

            // 拡張ユニット2モデルSelectedIndex
            this.cmbExUnit2.SelectedIndex = cmbExUnit2.PrevSelectedIndex;

            // 拡張ユニット3モデルSelectedIndex
            this.cmbExUnit3.SelectedIndex = cmbExUnit3.PrevSelectedIndex;

            // 親機ユニット名
            this.txtMainUnitName.Text = "";

            // 拡張ユニット1ユニット名
            this.txtExUnit1Name.Text = "";

            // 拡張ユニット2ユニット名
            this.txtExUnit2Name.Text = "";

            // 拡張ユニット3ユニット名
            this.txtExUnit3Name.Text = "";

            // IPアドレス
            this.txtIPAddress.Text = "";

            // サブネットマスク
            this.txtSubnetMask.Text = "";

            // デフォルトゲートウェイ
            this.txtDefaultGateway.Text = "";

            // スレーブアドレス
            this.nudSlaveAddress.Text = "";

            // ボーレート
            this.cmbBaudrate.SelectedIndex = this.cmbBaudrate.Items.Count - 1;

            // パリティ
            this.cmbParity.SelectedIndex = this.cmbParity.Items.Count - 1;

            // ストップビット
            this.cmbStopBit.SelectedIndex = this.cmbStopBit.Items.Count - 1;
        }

        /// <summary>
        /// 詳細部設定
        /// </summary>
        private void SetDisp()
        {
            // The OID comes from the tree's current selection, whether that is the parent or a
            // child.
            int terminalOid = this.tvTerminal.SelectedTerminalOID;
            // FindTerminal gives the stored settings for that OID, or null.
            ClsConfigData termData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOid);
            // When no terminal is found, the defaults InitDisp just set remain in the fields.
            if (termData != null)
            {
                #region モデルドロップダウンリスト

                // 親機モデルSelectedIndex
                this.cmbMainUnit.setCombUnitSelectedIndex(termData.MainUnit);
                // getNameByUnit returns an empty string for a null unit, so a missing name shows
                // as blank.
                this.txtMainUnitName.Text =
                    this.getNameByUnit(termData.MainUnit);

                // Extension slots are filled only for the parent, where the panel is visible; a
                // child keeps InitDisp's defaults in the hidden combos.
                if (this.pnlExUnit.Visible)
                {
                    // The stored extension units may be null, as AddTerminal creates them, and
                    // that case leads to the checks below against 0.
                    this.cmbExUnit1.setCombUnitSelectedIndex(termData.ExtensionUnit1);
                    this.cmbExUnit2.setCombUnitSelectedIndex(termData.ExtensionUnit2);
                    this.cmbExUnit3.setCombUnitSelectedIndex(termData.ExtensionUnit3);

                    // Slot 2 is enabled only when slot 1 holds a model, and slot 3 only when slot
                    // 2 does as well. For example, model, empty, empty gives slot 2 enabled and
                    // slot 3 disabled.
                    if (this.cmbExUnit1.SelectedIndex <= 0)
                    {
                        this.cmbExUnit2.Enabled = false;
                        this.cmbExUnit3.Enabled = false;
                    }
                    else
                    {
                        this.cmbExUnit2.Enabled = true;
                        if (this.cmbExUnit2.SelectedIndex <= 0)
                        {
                            this.cmbExUnit3.Enabled = false;
                        }
                        else
                        {
                            this.cmbExUnit3.Enabled = true;
                        }
                    }

                    // ユニット名称テキストボックスの使用可/不可を設定
                    this.txtExUnit1Name.Enabled
                        = this.getEnabledUnitText(
                            this.cmbExUnit1.SelectedIndex,
                            this.cmbExUnit1.Enabled);
                    // A name box is usable only when its combo holds a model and the combo itself
                    // is enabled.
                    this.txtExUnit2Name.Enabled
                        = this.getEnabledUnitText(
                            this.cmbExUnit2.SelectedIndex,
                            this.cmbExUnit2.Enabled);
                    this.txtExUnit3Name.Enabled
                        = this.getEnabledUnitText(
                            this.cmbExUnit3.SelectedIndex,
                            this.cmbExUnit3.Enabled);

                    // ユニット名称
                    this.txtExUnit1Name.Text
                        = this.getNameByUnit(termData.ExtensionUnit1);
                    // Stored names are written even into disabled boxes; for an empty slot the
                    // name is an empty string.
                    this.txtExUnit2Name.Text
                        = this.getNameByUnit(termData.ExtensionUnit2);
                    this.txtExUnit3Name.Text
                        = this.getNameByUnit(termData.ExtensionUnit3);
                }
                #endregion

                #region ネットワーク（Ethernet)設定
                // The IP address and subnet mask are shown exactly as stored.
                this.txtIPAddress.Text
                    = termData.Ethernet.IPAddress;
                // getDispDefaultGateway, unlike these two, blanks values it cannot parse or
                // rejects.
                this.txtSubnetMask.Text
                    = termData.Ethernet.SubnetMask;

                // デフォルトゲートウェイ
                this.txtDefaultGateway.Text
                    = this.getDispDefaultGateway(
                        termData.Ethernet.DefaultGateway);
                #endregion

                #region ネットワーク（MODBUS）設定
                // モードが[基本]の場合
                if (this.pnlModbus.Visible)
                {
                    // スレーブアドレス
                    this.nudSlaveAddress.Value =
                        termData.Modbus.Address;
                    // Text is set as well because InitDisp blanked it, and ChkInput treats empty
                    // Text as a missing address.
                    this.nudSlaveAddress.Text =
                        termData.Modbus.Address.ToString();

                    // Serial settings are loaded only when both panels are visible, which happens
                    // for the parent while it has no children.
                    if(this.pnlModbusBPS.Visible)
                    {
                        // ボーレート
                        BaudrateEnum baud = termData.Modbus.Baudrate;
                        // The enum is turned straight into a list index, which relies on the order
                        // set up in SetComboListItems.
                        this.cmbBaudrate.SelectedIndex = (int)baud;

                        // パリティ
                        ParityEnum parity = termData.Modbus.Parity;
                        this.cmbParity.SelectedIndex = (int)parity;

                        // ストップビット
                        StopBitEnum stopBit = termData.Modbus.StopBit;
                        this.cmbStopBit.SelectedIndex = (int)stopBit;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 表示用デフォルトゲートウェイ取得処理
        /// </summary>
        /// <param name="gateway">デフォルトゲートウェイ</param>
        /// <returns>変換後デフォルトゲートウェイ</returns>
        private String getDispDefaultGateway(String gateway)
        {
            // The empty string is the result for both rejected cases below.
            String dispGateway = String.Empty;

            //文字列型をIPAddress型へ変換
            System.Net.IPAddress ipDefaultGateway
                = ClsNetUtil.ToIPAddress(gateway);

            //変換できない場合、空文字を返す
            if (ipDefaultGateway == null)
            {
                // A value ClsNetUtil.ToIPAddress cannot convert is shown as empty.
                return dispGateway;
            }

            //変換したデフォルトゲートウェイが0.0.0.0の場合
            //コントロールの表示を更新しない
            if (ClsNetUtil.IsInvalidDefaultGateway(ipDefaultGateway))
            {
                // A value rejected by IsInvalidDefaultGateway is also shown as empty, which
                // ChkDefaultGateway accepts as no gateway when the terminal is saved.
                return dispGateway;
            }
            else
            {
                // An accepted gateway is shown as the original string, not as the parsed address.
                dispGateway = gateway;
            }

            return dispGateway;
        }

        /// <summary>
        /// ユニット名称テキストボックスの使用可/不可を取得
        /// </summary>
        /// <param name="selectIndex">選択Index</param>
        /// <param name="enabled">ドロップダウンリストの使用可/不可</param>
        /// <returns>使用可/不可</returns>
        private Boolean getEnabledUnitText(int selectIndex, Boolean enabled)
        {
            // -1 (nothing selected) and 0 (the empty entry) both disable the name box.
            if (selectIndex <= 0)
            {
                return false;
            }

            // With a model selected, the box follows the combo's own Enabled state.
            return enabled;
        }

        /// <summary>
        /// ユニット名称取得
        /// </summary>
        /// <param name="data">ユニットData</param>
        /// <returns>ユニット名称</returns>
        private String getNameByUnit(ClsUnitData data)
        {
            // A null unit, which is how an empty extension slot is stored, gives an empty name.
            if (data == null)
            {
                return String.Empty;
            }

            // For an existing unit the stored name is returned as it is.
            return data.Name;
        }

        /// <summary>
        /// 子機Dataオブジェクト 追加
        /// </summary>
        private void AddTerminal()
        {
            // 新規追加子機に初期に追加する親機の情報
            ClsConfigData parentData
                = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            // モードが[拡張]の場合、モードを[基本]に変更する
            parentData.Modbus.Address = ClsModbusData.ParentID_HasChild;
            // These are the same fixed serial values the new terminal gets below and that Register
            // writes whenever the baud rate panel is hidden; they are set on the object
            // ParentTerminal returns.
            parentData.Modbus.Baudrate = BaudrateEnum.Bps_38400;
            parentData.Modbus.Parity = ParityEnum.Even;
            parentData.Modbus.StopBit = StopBitEnum.Bit_1;

            // 新規追加子機OID
            int newTerminalOid
                = ClsProgram.gFmlManager.TerminalConfig.AvailableChildTerminalOID;

            // 新規追加子機ID
            int newTerminalId
                = ClsProgram.gFmlManager.TerminalConfig.AvailableChildTerminalID;

            // 新規追加子機Modbus ID
            int newTerminalModbusAddress
                = ClsProgram.gFmlManager.TerminalConfig.AvailableChildTerminalModbusAddress;

            // 子機の初期値を作成
            ClsConfigData newTermData = new ClsConfigData();
            // OID, ID and Modbus address come from the configuration's Available* properties, read
            // before the terminal is added.
            newTermData.OID = newTerminalOid;
            newTermData.ID = newTerminalId;
            // The new terminal's address is the one AvailableChildTerminalModbusAddress supplies.
            newTermData.Modbus.Address = newTerminalModbusAddress;
            newTermData.Modbus.Baudrate = BaudrateEnum.Bps_38400;
            newTermData.Modbus.Parity = ParityEnum.Even;
            newTermData.Modbus.StopBit = StopBitEnum.Bit_1;
            // The main unit model comes from ClsConfig.ControlUnitModelName and the default name
            // from resources; no extension units are set.
            newTermData.MainUnit.Model = ClsConfig.ControlUnitModelName;
            newTermData.MainUnit.Name = Resource.Application.ID010724;
            newTermData.ExtensionUnit1 = null;
            newTermData.ExtensionUnit2 = null;
            newTermData.ExtensionUnit3 = null;

            // 子機拡張ユニット数追加
            ClsProgram.gFmlManager.TerminalConfig.AddTerminal(newTermData);

            // The terminal is already in memory at this point, so each failure path below removes
            // it by OID before passing the exception on.
            try
            {
                // 子機拡張ユニット数全力出力
                ClsProgram.gFmlManager.WriteTerminalConfig_All();
            }
            catch (ClsTerminalException exT)
            {
                // 子機拡張ユニット数削除
                ClsProgram.gFmlManager.TerminalConfig.DeleteTerminal(newTermData.OID);
                // After the rollback the exception reaches btnAddTerminal_Click, which shows the
                // terminal-configuration error.
                throw exT;
            }
            catch (ClsNetworkException exNet)
            {
                // The new terminal is removed from memory before the terminal configuration file
                // is written again.
                ClsProgram.gFmlManager.TerminalConfig.DeleteTerminal(newTermData.OID);
                try
                {
                    // Only the terminal configuration is written, to TerminalConfigPath, so that
                    // file again matches the list without the new terminal.
                    ClsProgram.gFmlManager.TerminalConfig.WriteTerminalConfig(ClsProgram.gFmlManager.TerminalConfigPath);
                }
                catch (ClsTerminalException ex)
                {
                    // A failure of this second write is only printed to the console.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Throwing from finally passes the original network exception on whether or
                    // not the second write succeeded.
                    throw exNet;
                }
            }
        }

        /// <summary>
        /// (使用)接点存在チェック
        /// </summary>
        private Boolean IsExistContactOutput(int oid)
        {
            // 子機Dataオブジェクト
            ClsConfigData termData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
            // An unknown OID counts as not in use, so deletion goes on.
            if (termData == null)
            {
                return false;
            }

            // 接点チェック
            if ((termData.AnalogOutputData == null ) &&
                 (termData.ContactOutputList.Count() == 0))
            {
                // Even with no analog output and an empty contact output list, daily comparison
                // data for the terminal still blocks deletion.
                if(ClsProgram.gFmlManager.TerminalConfig.IsExistCompDataDaily(oid))
                {
                    // 接点設定 日パターン存在
                    return true;
                }

                // 接点設定 日パターンなし
                return false;
            }

            // 接点設定 フルパターン存在
            return true;
        }

        /// <summary>
        /// 子機Dataオブジェクト 削除
        /// </summary>
        /// <param name="oid">削除子機Data.OID</param>
        private Boolean DeleteTermimal(int oid)
        {
            // Kept to put the unit back in its place when the files cannot be written: the tree
            // still shows it then.
            int delIndex = ClsProgram.gFmlManager.TerminalConfig.TerminalList.FindIndex(x => x.OID == oid);
            // delData is null when the OID is unknown, and then no restore happens on failure.
            ClsConfigData delData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
            // The parent's Modbus object is captured before the delete so that it can be put back
            // if writing fails.
            ClsModbusData parentModbus = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Modbus;

            // 子機拡張ユニット数削除
            ClsProgram.gFmlManager.TerminalConfig.DeleteTerminal(oid);

            try
            {
                // 子機拡張ユニット数全力出力
                ClsProgram.gFmlManager.WriteTerminalConfig_All();
            }
            catch
            {
                // The restore runs for any exception type, not only the two the caller catches.
                if (delData != null)
                {
                    // Putting the terminal back at its old position keeps the list order, and so
                    // the tree order, as it was.
                    ClsProgram.gFmlManager.TerminalConfig.TerminalList.Insert(delIndex, delData);
                    // Terminal IDs are numbered again after the insert, since they depend on the
                    // order of the list.
                    ClsProgram.gFmlManager.TerminalConfig.RenumberTerminalID();
                    // The parent's Modbus settings go back to the object captured before the
                    // delete.
                    ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Modbus = parentModbus;
                }
                // throw without an argument rethrows the original exception with its stack trace,
                // so the caller can show the matching error.
                throw;
            }

            // True is returned only after the files have been written, and the caller then
            // rebuilds the tree.
            return true;
        }

        /// <summary>
        /// 選択対象削除後の次の選択ノード取得
        /// </summary>
        /// <returns>削除後の次の選択ノード</returns>
        private TreeNode GetDeleteAfterSelectNode(int nodeIdx)
        {
            // The parameter is the deleted node's old index, compared here with the child count of
            // the rebuilt tree.
            TreeNode node = null;

            // An index equal to the new count means the last child was deleted, so no node has
            // moved into its place.
            if (nodeIdx == this.tvTerminal.Nodes[0].Nodes.Count)
            {
                if (nodeIdx > 0)
                {
                    // The new last child is selected, for example index 1 after deleting index 2
                    // of three children.
                    node = this.tvTerminal.Nodes[0].Nodes[nodeIdx - 1];
                }
                else
                {
                    //ノードIndex = 0のとき、親機ノードを選択
                    node = this.tvTerminal.Nodes[0];
                }
            }
            else
            {
                // Otherwise the following child has moved up into the old index and is selected;
                // for example, deleting index 0 of three selects the former second child.
                node = this.tvTerminal.Nodes[0].Nodes[nodeIdx];
            }

            return node;
        }

        /// <summary>
        /// 登録処理(入力情報で子機Dataオブジェクト更新)
        /// </summary>
        /// <returns>処理成功フラグ</returns>
        private Boolean Register()
        {
            // IPアドレス文字列変換メソッド
            this.txtIPAddress.NumericConversion();

            // サブネットマスク文字列変換メソッド
            this.txtSubnetMask.NumericConversion();

            // デフォルトゲートウェイ文字列変換メソッド
            this.txtDefaultGateway.NumericConversion();

            // 入力チェック(警告有)
            if (!this.ChkInput())
            {
                // ChkInput has already shown a warning and set focus, except when no main model
                // was selected, which fails without a message.
                return false;
            }

            // OID and ID come from the stored terminal. With the slave address panel hidden (the
            // parent with children), the stored address and fixed serial values are kept; with
            // only the baud rate panel hidden (a child), the entered address is paired with fixed
            // serial values.
            int terminalOid = this.tvTerminal.SelectedTerminalOID;

            // 子機Dataオブジェクト
            ClsConfigData orgTermData =
                ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOid);

            // 登録子機Dataオブジェクト作成
            ClsConfigData newTermData = new ClsConfigData();

            // 子機OID
            newTermData.OID = terminalOid;

            // 子機Data.ID
            newTermData.ID = orgTermData.ID;

            // 子機Data.Model
            newTermData.MainUnit.Model = this.cmbMainUnit.SelectedItem.ToString();

            // 子機Data.UnitName
            newTermData.MainUnit.Name = ClsProgram.gFmlManager.TrimedText(this.txtMainUnitName.Text);

            // 拡張ユニット設定
            newTermData.ExtensionUnit1 = this.SetExUnit(this.cmbExUnit1, ClsProgram.gFmlManager.TrimedText(this.txtExUnit1Name.Text));
            // SetExUnit returns null when the panel is hidden or the empty entry is chosen, so a
            // child never stores extension units.
            newTermData.ExtensionUnit2 = this.SetExUnit(this.cmbExUnit2, ClsProgram.gFmlManager.TrimedText(this.txtExUnit2Name.Text));
            // Each name is trimmed with TrimedText, as in ChkInput, so the saved name is the one
            // that was checked.
            newTermData.ExtensionUnit3 = this.SetExUnit(this.cmbExUnit3, ClsProgram.gFmlManager.TrimedText(this.txtExUnit3Name.Text));

            // child Ethernet
            newTermData.Ethernet.IPAddress = this.txtIPAddress.Text;
            // The address texts are used as NumericConversion and validation left them.
            newTermData.Ethernet.SubnetMask = this.txtSubnetMask.Text;
            // An empty gateway is saved as empty, since ChkDefaultGateway accepts it.
            newTermData.Ethernet.DefaultGateway = this.txtDefaultGateway.Text;

            // 子機Data.Modbus
            // モードが[基本]の場合
            if (this.pnlModbus.Visible)
            {
                // BPSが表示中の場合
                if (this.pnlModbusBPS.Visible)
                {
                    // 子機Data.Baudrate
                    newTermData.Modbus.Baudrate
                        = (BaudrateEnum)this.cmbBaudrate.SelectedIndex;

                    // 子機Data.Parity
                    newTermData.Modbus.Parity
                        = (ParityEnum)this.cmbParity.SelectedIndex;

                    // 子機Data.StopBit
                    newTermData.Modbus.StopBit
                        = (StopBitEnum)this.cmbStopBit.SelectedIndex;
                }
                else
                {
                    // 子機Data.Baudrate
                    newTermData.Modbus.Baudrate = BaudrateEnum.Bps_38400;

                    // 子機Data.Parity
                    newTermData.Modbus.Parity = ParityEnum.Even;

                    // 子機Data.StopBit
                    newTermData.Modbus.StopBit = StopBitEnum.Bit_1;
                }

                // 子機Data.Address
                newTermData.Modbus.Address = (int)this.nudSlaveAddress.Value;
            }
            // モードが[拡張]の場合
            else
            {
                // 子機Data.Baudrate
                newTermData.Modbus.Baudrate = BaudrateEnum.Bps_38400;

                // 子機Data.Parity
                newTermData.Modbus.Parity = ParityEnum.Even;

                // 子機Data.StopBit
                newTermData.Modbus.StopBit = StopBitEnum.Bit_1;

                // 子機Data.Address
                newTermData.Modbus.Address = orgTermData.Modbus.Address;
            }

            // 更新:子機一覧リストの対象子機Dataと入れ替え
            ClsProgram.gFmlManager.TerminalConfig.UpdateTerminal(newTermData);

            // ファイル保存フォルダに計器設定ファイルを出力
            ClsProgram.gFmlManager.WriteTerminalConfig_All();

            // Exceptions from UpdateTerminal or WriteTerminalConfig_All pass to btnRegister_Click,
            // which shows them and leaves the form as it was.
            return true;
        }

        /// <summary>
        /// 入力チェック(警告有)
        /// </summary>
        /// <returns>入力値チェックエラー有フラグ</returns>
        private Boolean ChkInput()
        {
            // ユニット名称：TRIM
            String mainUnitName = ClsProgram.gFmlManager.TrimedText(this.txtMainUnitName.Text);
            // Names are trimmed before checking, so a name made only of spaces fails CheckUnitName
            // whenever TrimedText strips the spaces.
            String exUnit1Name = ClsProgram.gFmlManager.TrimedText(this.txtExUnit1Name.Text);
            String exUnit2Name = ClsProgram.gFmlManager.TrimedText(this.txtExUnit2Name.Text);
            String exUnit3Name = ClsProgram.gFmlManager.TrimedText(this.txtExUnit3Name.Text);

            // モデル名
            String exUnitModel1 = this.cmbExUnit1.SelectedItem.ToString();
            // Model texts are read before any check runs; the empty entry at index 0 gives an
            // empty string.
            String exUnitModel2 = this.cmbExUnit2.SelectedItem.ToString();
            String exUnitModel3 = this.cmbExUnit3.SelectedItem.ToString();

            // This check comes first and shows no warning; -1 happens only when the main unit list
            // is empty.
            if (this.cmbMainUnit.SelectedIndex < 0)
            {
                return false;
            }

            // ユニット名称チェック
            if (!this.CheckUnitName(mainUnitName))
            {
                // CheckUnitName has already shown the warning, so here focus moves to the field
                // and its text is selected.
                this.txtMainUnitName.Focus();
                this.txtMainUnitName.SelectAll();
                return false;
            }

            // Show拡張ユニットが可視状態の場合
            if (this.pnlExUnit.Visible)
            {
                // 拡張ユニット名の入力チェック
                if (!this.ChkExUnitName(this.cmbExUnit1, exUnit1Name))
                {
                    // Extension names are checked in slot order, and the first failing slot gets
                    // focus.
                    this.txtExUnit1Name.Focus();
                    this.txtExUnit1Name.SelectAll();
                    return false;
                }
                if (!this.ChkExUnitName(this.cmbExUnit2, exUnit2Name))
                {
                    this.txtExUnit2Name.Focus();
                    this.txtExUnit2Name.SelectAll();
                    return false;
                }
                if (!this.ChkExUnitName(this.cmbExUnit3, exUnit3Name))
                {
                    this.txtExUnit3Name.Focus();
                    this.txtExUnit3Name.SelectAll();
                    return false;
                }

                // 拡張ユニット構成チェック
                if (!this.ChkExUnit(exUnitModel1, exUnitModel2, exUnitModel3))
                {
                    // ChkExUnit shows its own warning and focuses the failing combo.
                    return false;
                }
            }

            // IPアドレス入力チェック
            if (!this.ChkIPAddress(txtIPAddress.Text))
            {
                // Network checks run after the unit checks and stop at the first bad field.
                ClsAppMessage.ShowWarning(Application.ID020703);
                this.txtIPAddress.Focus();
                return false;
            }

            // サブネットマスク入力チェック
            if (!this.ChkSubnetMask(txtSubnetMask.Text))
            {
                ClsAppMessage.ShowWarning(Application.ID020704);
                this.txtSubnetMask.Focus();
                return false;
            }

            // デフォルトゲートウェイ入力チェック
            if (!this.ChkDefaultGateway(txtDefaultGateway.Text))
            {
                ClsAppMessage.ShowWarning(Application.ID020705);
                this.txtDefaultGateway.Focus();
                return false;
            }

            // モードが[基本]の場合
            if (this.pnlModbus.Visible)
            {
                // スレーブアドレス未入力チェック
                if (String.IsNullOrEmpty(this.nudSlaveAddress.Text))
                {
                    // Empty Text counts as missing input even though Value always holds a number.
                    ClsAppMessage.ShowWarning(Application.ID020706);
                    this.nudSlaveAddress.Focus();
                    // The selection length comes from Value's text, for example 3 characters for
                    // 247, so the whole number is selected.
                    this.nudSlaveAddress.Select(0, this.nudSlaveAddress.Value.ToString().Length);
                    return false;
                }

                // The current OID is excluded from the duplicate search, so saving a terminal with
                // its own address again is accepted.
                int terminalOid = this.tvTerminal.SelectedTerminalOID;

                // MODBUS アドレス再入力チェック
                if (!this.ChkDuplicateSlaveAddress(terminalOid, (int)this.nudSlaveAddress.Value))
                {
                    // The address is already used by another terminal in TerminalList.
                    ClsAppMessage.ShowWarning(Application.ID020707);
                    this.nudSlaveAddress.Focus();
                    this.nudSlaveAddress.Select(0, this.nudSlaveAddress.Value.ToString().Length);
                    return false;
                }
            }

            // True only after every check that applies to the visible panels has passed.
            return true;
        }

        /// <summary>
        /// IPアドレス入力チェック
        /// </summary>
        /// <param name="IPText">IPアドレス文字列</param>
        /// <returns>入力チェック結果</returns>
        private Boolean ChkIPAddress(String IPText)
        {
            //IPAddressオブジェクト
            
            System.Net.IPAddress ipaddr = null;

            //1バイト目
            int octetValue = 0;

            //文字列をIPAddress型へ変換
            ipaddr = ClsNetUtil.ToIPAddress(IPText);

            //引数がnullの場合、falseを返す
            if (ipaddr == null)
            {
                // Text that ClsNetUtil.ToIPAddress cannot convert, including an empty field, is
                // rejected.
                return false;
            }

            //1バイト目を取得
            octetValue = ClsNetUtil.GetIPAddressOctetString(ipaddr, 1);

            // The value returned for octet 1 decides: 0, 127 and 224 through 255 are rejected, and
            // anything else goes on to the next checks.
            switch (octetValue)
            {
                //0のとき、エラー
                case 0:
                    return false;
                //127のとき、エラー
                case 127:
                    return false;

                //224～255のとき、エラー
                default:
                    // The range check sits in default because a switch case cannot express a
                    // range; for example, 230 is rejected.
                    if (octetValue >= 224 &&
                        octetValue <= 255)
                    {
                        return false;
                    }
                    break;
            }

            //4バイト目を取得
            octetValue = ClsNetUtil.GetIPAddressOctetString(ipaddr, 4);

            // Octet 4 equal to 255 is rejected, so for example an address ending in .255 fails.
            if (octetValue == 255)
            {
                return false;
            }

            //ローカルIPアドレスに含まれるかチェック
            System.Net.IPAddress[] localAddresses
                = ClsNetUtil.GetLocalIPAddress();

            // An address equal to one of this computer's own addresses is rejected.
            foreach (System.Net.IPAddress ip in localAddresses)
            {
                if (ipaddr.Equals(ip))
                {
                    return false;
                }
            }

            // The address passed every check above.
            return true;
        }

        /// <summary>
        /// サブネットマスク入力チェック
        /// </summary>
        /// <param name="IPText">ネットマスク文字列</param>
        /// <returns>入力チェック結果</returns>
        private Boolean ChkSubnetMask(String IPText)
        {
            //IPAddressオブジェクト
            System.Net.IPAddress ipaddr = null;

            // octetString holds whatever text ClsNetUtil.convertIPAddress returns, and the checks
            // below read its last characters.
            String octetString = "";

            //文字列をIPAddress型へ変換
            ipaddr = ClsNetUtil.ToIPAddress(IPText);

            //引数がnullの場合、falseを返す
            if (ipaddr == null)
            {
                // An empty or unconvertible mask is rejected.
                return false;
            }

            //文字列としてIPAddressを取得
            octetString = ClsNetUtil.convertIPAddress(ipaddr);

            // The last character must parse as 0, otherwise the mask is rejected; Convert.ToInt32
            // throws FormatException if that character is not a digit.
            if (Convert.ToInt32(octetString.Substring(octetString.Length - 1)) == 0)
            {
                // With the last character 0, any "01" pair anywhere in the string rejects the
                // mask.
                if (octetString.Contains("01"))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The last two characters together must also parse to 0.
            if (Convert.ToInt32(octetString.Substring(octetString.Length - 2)) == 0)
            {
                // A mask that IsInvalidDefaultGateway rejects is refused as well, so that address
                // cannot be used as a mask.
                if (ClsNetUtil.IsInvalidDefaultGateway(ipaddr))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // The mask passed both tests on the text and the IsInvalidDefaultGateway test.
            return true;
        }

        /// <summary>
        /// デフォルトゲートウェイ入力チェック
        /// </summary>
        /// <param name="IPText">IPアドレス文字列</param>
        /// <returns>入力チェック結果</returns>
        private Boolean ChkDefaultGateway(String IPText)
        {
            //IPAddressオブジェクト
            System.Net.IPAddress ipaddr = null;

            // An empty gateway is allowed and is saved as empty by Register.
            if (String.IsNullOrEmpty(IPText))
            {
                //空欄の場合、チェックは行わない
                return true;
            }

            //文字列をIPAddress型へ変換
            ipaddr = ClsNetUtil.ToIPAddress(IPText);

            //引数がnullの場合、falseを返す
            if (ipaddr == null)
            {
                // Non-empty text that cannot be converted is rejected.
                return false;
            }

            //4バイト目を取得
            if (ClsNetUtil.GetIPAddressOctetString(ipaddr, 4) == 255)
            {
                // As for the IP address, octet 4 equal to 255 is rejected.
                return false;
            }

            //0.0.0.0のチェックを行う
            if (ClsNetUtil.IsInvalidDefaultGateway(ipaddr))
            {
                // The value IsInvalidDefaultGateway rejects is refused here too, the same value
                // getDispDefaultGateway shows as blank.
                return false;
            }

            return true;
        }

        /// <summary>
        /// MODBUS アドレス再入力チェック
        /// </summary>
        /// <param name="oid">対象子機OID</param>
        /// <param name="slaveAddr">MODBUS アドレス</param>
        /// <returns>入力MODBUS アドレス有無</returns>
        private Boolean ChkDuplicateSlaveAddress(int oid, int slaveAddr)
        {
            // FirstOrDefault looks for any other terminal with the same address. For example,
            // editing OID 3 with address 5 while OID 7 already uses 5 finds OID 7.
            ClsConfigData
                hitTermData = ClsProgram.gFmlManager.TerminalConfig.TerminalList.FirstOrDefault(
                 x => (x.OID != oid) && (x.Modbus.Address == slaveAddr));

            // A match means the address is taken, and the check fails.
            if (hitTermData != null)
            {
                // 子機一覧リストに存在する場合、入力エラー
                return false;
            }

            // 入力チェックOK
            return true;
        }

        /// <summary>
        /// 拡張ユニット名称のチェック
        /// </summary>
        /// <param name="cmbExUnit">拡張ユニットドロップダウンリスト</param>
        /// <param name="unitName">ユニット名称</param>
        /// <returns>チェック結果</returns>
        private Boolean ChkExUnitName(ClsFramedComboBox cmbExUnit, String unitName)
        {
            // モードが[拡張]の場合
            if (cmbExUnit.SelectedIndex >= 1)
            {
                // A name is required only when the slot holds a model; empty slots pass whatever
                // their name box holds.
                if (!this.CheckUnitName(unitName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 拡張ユニット入力チェック
        /// </summary>
        /// <param name="exUnitModel1">拡張ユニット1モデル名</param>
        /// <param name="exUnitModel2">拡張ユニット2モデル名</param>
        /// <param name="exUnitModel3">拡張ユニット3モデル名</param>
        /// <returns>チェック結果</returns>
        private Boolean ChkExUnit(String exUnitModel1, String exUnitModel2, String exUnitModel3)
        {
            // 入力値チェックエラー　WN020713
            if (exUnitModel1 == C_UNIT_A2)
            {
                // A C_UNIT_A2 unit can never be in slot 1.
                ClsAppMessage.ShowWarning(Application.ID020713);
                this.cmbExUnit1.Focus();
                this.cmbExUnit1.SelectAll();
                return false;
            }

            // In slot 2 a C_UNIT_A2 unit is accepted only when slot 1 holds C_UNIT_VA2.
            if (exUnitModel2 == C_UNIT_A2)
            {
                // For example, slot 1 C_UNIT_VA2 with slot 2 C_UNIT_A2 passes, while any other
                // model in slot 1 fails.
                if (exUnitModel1 != C_UNIT_VA2)
                {
                    ClsAppMessage.ShowWarning(Application.ID020713);
                    this.cmbExUnit2.Focus();
                    this.cmbExUnit2.SelectAll();
                    return false;
                }
            }

            if (exUnitModel3 == C_UNIT_A2)
            {
                // In slot 3 a C_UNIT_VA2 unit in either earlier slot is enough.
                if ((exUnitModel1 != C_UNIT_VA2) && (exUnitModel2 != C_UNIT_VA2))
                {
                    ClsAppMessage.ShowWarning(Application.ID020713);
                    this.cmbExUnit3.Focus();
                    this.cmbExUnit3.SelectAll();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 拡張ユニットオブジェクト作成
        /// </summary>
        /// <param name="cmbExUnit">拡張ユニットドロップダウンリスト</param>
        /// <param name="unitName">ユニット名称</param>
        /// <returns>拡張ユニットData</returns>
        private ClsUnitData SetExUnit(ClsFramedComboBox cmbExUnit, String unitName)
        {
            // null stands for no extension unit, which is what AddTerminal stores and what
            // getNameByUnit and SetDisp expect.
            ClsUnitData exUnitData = null;

            // モードが[拡張]の場合
            if ((this.pnlExUnit.Visible) && (cmbExUnit.SelectedIndex >= 1))
            {
                // A unit is created only when the parent's panel is visible and a model other than
                // the empty entry is chosen.
                exUnitData = new ClsUnitData();
                exUnitData.Model = cmbExUnit.SelectedItem.ToString();
                exUnitData.Name = unitName;
            }

            return exUnitData;
        }

        /// <summary>
        /// ユニット名称のチェック
        /// </summary>
        /// <returns>
        /// チェック結果（true：OK、false：NG）
        /// </returns>
        public Boolean CheckUnitName(String unitName)
        {
            // Only null or empty is rejected; callers trim the name before calling, so spaces
            // alone fail too.
            if (String.IsNullOrEmpty(unitName))
            {
                ClsAppMessage.ShowWarning(Application.ID020701);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 日パターン存在チェック
        /// </summary>
        /// <returns>日パターン存在有フラグ</returns>
        private Boolean IsExistDeleteDailyPattern()
        {
            // 削除対象日パターン番号のリストを取得
            ClsContactOutputConfig contactOutputConfig
                = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            // The check applies only to schedule control; any other control type allows the add.
            if (contactOutputConfig.ControlType == ControlTypeEnum.Schedule)
            {
                // The count is taken before the add, and the loop below uses the count plus one.
                int termCnt = ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count;
                
                // 削除前の子機台数に対応した日パターン番号IDリスト
                int[] dailyPtnIdList =
                    {
                        ClsSettingData.C_TERMINAL_MAX +1,
                        18,
                        12,
                        6
                    };
                // pos becomes one plus the number of leading entries in dailyPtnIdList that are
                // larger than the count plus one.
                int pos = 1;
                for (int i = 0; i < dailyPtnIdList.Count(); i++)
                {
                    // For example, with the count plus one at 12 and a first entry above 12: index
                    // 0 and 18 do not match, 12 matches, and the loop stops with pos 3.
                    if(termCnt +1 >= dailyPtnIdList[i])
                    {
                        break;
                    }
                    pos += 1;
                }
                
                // 削除前の子機台数に対応した日パターン番号IDリストより、
                // 日パターン存在チェック
                if(pos <= dailyPtnIdList.Count())
                {
                    // Pattern numbers from pos up to the number of entries are searched, 3 and 4
                    // in the example above; if the count plus one is below 6, pos becomes 5 and
                    // nothing is searched.
                    for (int i = pos; i <= dailyPtnIdList.Count(); i++)
                    {
                        if (contactOutputConfig
                                .SearchDailyPatternData(i) != null)
                        {
                            // Finding any one of these daily patterns is enough to block the add.
                            return true;
                        }
                    }
                }
            }
            // No schedule control, or none of the searched patterns exists.
            return false;
        }
        #endregion
    }
}
