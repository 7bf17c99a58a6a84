/*
 * Edits a monitoring expression: a first measure point, a comparison operator and a second operand
 * that is a fixed number, another measure point or a digital contact state. Load fills the combo
 * boxes and then shows the controls that fit Expression.Element2's type. Working copies of both
 * elements are kept in editElement1 and editElement2. The radio buttons, the element-type combo
 * and the point-selection dialogs change only those copies, and the OK button alone writes the
 * result back into Expression. Switching mode resets the first point and the second operand, so
 * each mode starts with an empty selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    public partial class FrmExpressionSetting : Form
    {

        /// <summary>
        /// Second-operand choices, Float or Measure, bound to cmbElementType2 in initForm.
        /// </summary>
        private List<ClsComboSelection> mElementTypeSelectionList;

        /// <summary>
        /// OFF and ON states bound to cmbContactState2 for contact mode.
        /// </summary>
        private List<ClsComboSelection> mContactStateSelectionList;

        /// <summary>
        /// Working copies edited by the handlers; they stay null until the end of initForm, and the
        /// null checks in the handlers rely on that.
        /// </summary>
        private ClsExpressionElementData editElement1;
        private ClsExpressionElementData editElement2;

        /// <summary>
        /// A BindingList, so Clear and Add in rdoComp_CheckedChanged update cmbOperator's items at
        /// once without rebinding.
        /// </summary>
        private BindingList<ClsComboSelection> mOperatorSelectionList = new BindingList<ClsComboSelection>();

        /// <summary>
        /// 감시함수 수식
        /// </summary>
        public ClsExpressionData Expression { get; set; }

        /// <summary>
        /// The expression is kept by reference, and btnOK_Click assigns its members directly, so
        /// the caller sees the edits on the same object; Cancel assigns nothing to it.
        /// </summary>
        public FrmExpressionSetting(ClsExpressionData expression)
        {
            InitializeComponent();
            Expression = expression;
        }

        private void FrmExpressionSetting_Load(object sender, EventArgs e)
        {
            initForm();
        }

        /// <summary>
        ///  Form Initialize
        /// </summary>
        private void initForm()
        {
            // Operator items are filled later by rdoComp_CheckedChanged, which fires when initForm
            // sets a radio button's Checked below.
            mOperatorSelectionList = new BindingList<ClsComboSelection>();
            cmbOperator.ValueMember = "Value";
            cmbOperator.DisplayMember = "Name";
            cmbOperator.DataSource = mOperatorSelectionList;

            // 요소타입
            mElementTypeSelectionList = new List<ClsComboSelection>();
            mElementTypeSelectionList.Add(new ClsComboSelection((int)ClsExpressionElementData.E_ELEMENT_TYPE.Float, Application.ID011005));
            mElementTypeSelectionList.Add(new ClsComboSelection((int)ClsExpressionElementData.E_ELEMENT_TYPE.Measure, Application.ID011006));
            cmbElementType2.ValueMember = "Value";
            cmbElementType2.DisplayMember = "Name";
            cmbElementType2.DataSource = mElementTypeSelectionList;

            // 디지털신호 
            mContactStateSelectionList = new List<ClsComboSelection>();
            mContactStateSelectionList.Add(new ClsComboSelection((int)ClsExpressionElementData.E_DIGITAL_ELEMENT.OFF, ClsExpressionElementData.C_DIGITAL_ELEMENT_OFF));
            mContactStateSelectionList.Add(new ClsComboSelection((int)ClsExpressionElementData.E_DIGITAL_ELEMENT.ON, ClsExpressionElementData.C_DIGITAL_ELEMENT_ON));
            cmbContactState2.ValueMember = "Value";
            cmbContactState2.DisplayMember = "Name";
            cmbContactState2.DataSource = mContactStateSelectionList;

            // Setting Checked here fires rdoComp_CheckedChanged, which resets the operator list,
            // the visibility and the type combo; the values set after it in each branch then
            // overwrite those defaults. The handlers change no element data yet, because
            // editElement1 and editElement2 are still null.
            if (Expression.Element2.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Digital)
            {
                rdoComp_Contact.Checked = true;
                // The Digital branch sets no operator, because the contact handler has already
                // selected Eq and disabled the combo.
                cmbContactState2.SelectedValue = (int)Expression.Element2.DigitalElement;
                cmbContactState2.Visible = true;
            }
            else if (Expression.Element2.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Measure)
            {
                rdoComp_Measure.Checked = true;
                // The radio handler has just selected Float, so choosing Measure here changes the
                // index and fires cmbElementType2_SelectedIndexChanged, which shows the
                // measure-point controls.
                cmbElementType2.SelectedValue = (int)ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
                cmbElementType2.Visible = true;
                txtMeasurePoint2.Text = ClsProgram.gFmlManager.TerminalConfig.GetExpressionElementName(Expression.Element2);
                txtMeasurePoint2.Visible = true;
                btnMeasurePoint2.Visible = true;
                cmbOperator.SelectedValue = (int)Expression.Operator;
            }
            else
            {
                rdoComp_Measure.Checked = true;
                cmbElementType2.SelectedValue = (int)ClsExpressionElementData.E_ELEMENT_TYPE.Float;
                cmbElementType2.Visible = true;
                txtFixedValue.Text = ClsProgram.gFmlManager.TerminalConfig.GetExpressionElementName(Expression.Element2);
                txtFixedValue.Visible = true;
                cmbOperator.SelectedValue = (int)Expression.Operator;
            }

            txtMeasurePoint1.Text = ClsProgram.gFmlManager.TerminalConfig.GetExpressionElementName(Expression.Element1);

            // The copies are taken last, so that the handlers fired during setup see null and
            // leave the element data alone.
            editElement1 = ClsDataUtil.Copy(Expression.Element1);
            editElement2 = ClsDataUtil.Copy(Expression.Element2);
        }

        #region "Event Handler

        #region "Control Events"

        /// <summary>
        /// Swaps the second operand between a typed number and a picked measure point. It clears
        /// the text of the control it hides and starts editElement2 over with only the new type
        /// set. While editElement2 is null, during initForm, only the visibility is changed.
        /// </summary>
        private void cmbElementType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((int)cmbElementType2.SelectedValue)
            {
                case (int)ClsExpressionElementData.E_ELEMENT_TYPE.Float:
                    // 실수
                    txtMeasurePoint2.Text = string.Empty;
                    txtMeasurePoint2.Visible = false;
                    btnMeasurePoint2.Visible = false;
                    txtFixedValue.Visible = true;
                    if (editElement2 != null)
                    {
                        editElement2 = new ClsExpressionElementData();
                        editElement2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
                    }
                    break;
                case (int)ClsExpressionElementData.E_ELEMENT_TYPE.Measure:
                    // 계측
                    txtFixedValue.Text = string.Empty;
                    txtFixedValue.Visible = false;
                    txtMeasurePoint2.Visible = true;
                    btnMeasurePoint2.Visible = true;
                    if (editElement2 != null)
                    {
                        editElement2 = new ClsExpressionElementData();
                        editElement2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
                    }
                    break;
            }
        }

        /// <summary>
        /// Wired to both radio buttons, so it reads which one is checked rather than the sender.
        /// Either mode clears the first point, because the point dialog lists Instant points in
        /// measure mode and Digital points in contact mode (see chooseMeasureType).
        /// </summary>
        private void rdoComp_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoComp_Measure.Checked)
            {
                txtMeasurePoint1.Text = string.Empty;

                cmbContactState2.Visible = false;
                cmbElementType2.Visible = true;
                cmbElementType2.SelectedValue = (int)ClsExpressionElementData.E_ELEMENT_TYPE.Float;
                // Called directly because setting SelectedValue to a value that is already
                // selected does not raise SelectedIndexChanged, so the fixed-value box would not
                // be shown.
                cmbElementType2_SelectedIndexChanged(cmbElementType2, null);


                // Measure comparisons offer only less-than and greater-than, and Gt is the
                // default.
                mOperatorSelectionList.Clear();
                mOperatorSelectionList.Add(new ClsComboSelection((int)ClsExpressionData.E_EXPRESSION_OPERATOR.Lt, ClsExpressionData.C_EXPRESSION_OPERATOR_LT));
                mOperatorSelectionList.Add(new ClsComboSelection((int)ClsExpressionData.E_EXPRESSION_OPERATOR.Gt, ClsExpressionData.C_EXPRESSION_OPERATOR_GT));

                cmbOperator.Enabled = true;
                cmbOperator.SelectedValue = (int)ClsExpressionData.E_EXPRESSION_OPERATOR.Gt;

                if (editElement1 != null)
                {
                    editElement1.MeasureElement = null;
                }
                if (editElement2 != null)
                {
                    editElement2 = new ClsExpressionElementData();
                    editElement2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
                }
            }
            else if (rdoComp_Contact.Checked)
            {
                txtMeasurePoint1.Text = string.Empty;

                cmbElementType2.Visible = false;

                txtFixedValue.Text = string.Empty;
                txtFixedValue.Visible = false;

                txtMeasurePoint2.Text = string.Empty;
                txtMeasurePoint2.Visible = false;

                cmbContactState2.Visible = true;

                // Contact comparisons allow only equality, so Eq is the single item and the combo
                // is locked.
                mOperatorSelectionList.Clear();
                mOperatorSelectionList.Add(new ClsComboSelection((int)ClsExpressionData.E_EXPRESSION_OPERATOR.Eq, ClsExpressionData.C_EXPRESSION_OPERATOR_EQ));

                cmbOperator.SelectedValue = (int)ClsExpressionData.E_EXPRESSION_OPERATOR.Eq;
                cmbOperator.Enabled = false;

                btnMeasurePoint2.Visible = false;

                if (editElement1 != null)
                {
                    editElement1.MeasureElement = null;
                }
                if (editElement2 != null)
                {
                    editElement2 = new ClsExpressionElementData();
                    editElement2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Digital;
                }
            }
        }

        #endregion

        #region "Form Button Events"

        /// <summary>
        /// Checks the input, then writes Element1, Operator and Element2 into Expression and closes
        /// with OK. Any warning returns early, so the dialog stays open and Expression is
        /// unchanged. If neither radio button is checked, nothing happens.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty text box means no first point has been picked since the last reset, so
            // editElement1 has no measure element.
            if (string.IsNullOrEmpty(txtMeasurePoint1.Text))
            {
                ClsAppMessage.ShowWarning(Application.ID021001);
                btnMeasurePoint1.Focus();
                return;
            }

            if (rdoComp_Measure.Checked)
            {
                switch ((ClsExpressionElementData.E_ELEMENT_TYPE)cmbElementType2.SelectedValue)
                {
                    case ClsExpressionElementData.E_ELEMENT_TYPE.Float:

                        decimal fixedValue = 0;
                        var fixedValueText = txtFixedValue.Text.Trim();

                        if (string.IsNullOrEmpty(fixedValueText))
                        {
                            ClsAppMessage.ShowWarning(Application.ID021002);
                            txtFixedValue.Focus();
                            txtFixedValue.SelectAll();
                            return;
                        }

                        if (!decimal.TryParse(fixedValueText, out fixedValue))
                        {
                            ClsAppMessage.ShowWarning(Application.ID021003);
                            txtFixedValue.Focus();
                            txtFixedValue.SelectAll();
                            return;
                        }

                        // Rounds to at most five decimal places and drops trailing zeros before
                        // storing. For example, 12.3456789 is formatted as "12.34568" and parsed
                        // back to 12.34568, and 1.50000 becomes 1.5. Format and Parse both use the
                        // current culture, so the round trip is consistent.
                        fixedValueText = string.Format("{0:0.#####}", fixedValue);
                        fixedValue = decimal.Parse(fixedValueText);

                        Expression.Element1 = editElement1;
                        Expression.Operator = (ClsExpressionData.E_EXPRESSION_OPERATOR)cmbOperator.SelectedValue;

                        Expression.Element2 = new ClsExpressionElementData();
                        Expression.Element2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
                        Expression.Element2.FloatElement = fixedValue;

                        DialogResult = DialogResult.OK;
                        break;

                    case ClsExpressionElementData.E_ELEMENT_TYPE.Measure:

                        // The text is filled only by btnMeasurePoint2_Click or by initForm, so an
                        // empty box means editElement2 holds no picked point.
                        if (string.IsNullOrEmpty(txtMeasurePoint2.Text))
                        {
                            ClsAppMessage.ShowWarning(Application.ID021001);
                            btnMeasurePoint2.Focus();
                            return;
                        }

                        Expression.Element1 = editElement1;
                        Expression.Operator = (ClsExpressionData.E_EXPRESSION_OPERATOR)cmbOperator.SelectedValue;
                        Expression.Element2 = editElement2;

                        DialogResult = DialogResult.OK;
                        break;
                }
            }
            else if (rdoComp_Contact.Checked)
            {
                Expression.Element1 = editElement1;
                Expression.Operator = (ClsExpressionData.E_EXPRESSION_OPERATOR)cmbOperator.SelectedValue;

                // Built fresh from the combo, because contact mode never stores the state in
                // editElement2.
                Expression.Element2 = new ClsExpressionElementData();
                Expression.Element2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Digital;
                Expression.Element2.DigitalElement = (ClsExpressionElementData.E_DIGITAL_ELEMENT)cmbContactState2.SelectedValue;

                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the point picker with the current first point preselected and writes the choice
        /// into editElement1, marking it as Measure. It relies on Load having set editElement1.
        /// </summary>
        private void btnMeasurePoint1_Click(object sender, EventArgs e)
        {
            using (FrmMeasurePointSelection frm = new FrmMeasurePointSelection())
            {
                frm.MeasureElement = editElement1.MeasureElement;
                frm.MeasureType = chooseMeasureType();
                frm.Notes = Application.ID011114;

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    editElement1.MeasureElement = frm.MeasureElement;
                    editElement1.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
                    txtMeasurePoint1.Text = ClsProgram.gFmlManager.TerminalConfig.GetExpressionElementName(editElement1);
                }
            }
        }

        /// <summary>
        /// Replaces editElement2 with a new Measure element rather than changing it, so nothing
        /// from an earlier Float or Digital operand is carried over.
        /// </summary>
        private void btnMeasurePoint2_Click(object sender, EventArgs e)
        {
            // 계측유지 조건을 위한 설비선택
            using (FrmMeasurePointSelection frm = new FrmMeasurePointSelection())
            {
                frm.MeasureElement = editElement2.MeasureElement;
                frm.MeasureType = chooseMeasureType();
                frm.Notes = Application.ID011114;

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    editElement2 = new ClsExpressionElementData();
                    editElement2.MeasureElement = frm.MeasureElement;
                    editElement2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
                    txtMeasurePoint2.Text = ClsProgram.gFmlManager.TerminalConfig.GetExpressionElementName(editElement2);
                }
            }
        }

        #endregion

        #endregion

        #region "Private Method"
        /// <summary>
        /// Picks the kind of point the selection dialog lists: Digital in contact mode, and Instant
        /// in measure mode or when no radio button is checked.
        /// </summary>
        private ClsMeasureItem.MeasureTypeEnum chooseMeasureType()
        {
            if (rdoComp_Measure.Checked)
            {
                // 순시값
                return ClsMeasureItem.MeasureTypeEnum.Instant;
            }
            else if (rdoComp_Contact.Checked)
            {
                // 디지털 신호
                return ClsMeasureItem.MeasureTypeEnum.Digital;
            }
            else
            {
                // 순시값
                return ClsMeasureItem.MeasureTypeEnum.Instant;
            }
        }
        #endregion
    }
}
