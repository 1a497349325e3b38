/*
 * Builds the whole main window in code: a DockPanel root with a toolbar of two buttons and an
 * address box on top, a status bar at the bottom and a tab control filling the rest, then one
 * builder method per page that creates each control, stores it in an internal field and attaches
 * its handlers. Four small helpers place everything: AddTo appends to a panel, AddItem to an items
 * control, NewPage makes a tab whose content is a WrapPanel, and NewGroup makes a group box
 * holding a WrapPanel. Every page and group is a WrapPanel, so controls flow left to right and
 * wrap in the order they are added, and the call order is the layout. InitializeComponent must run
 * before any control field is read, because each field stays null until its builder assigns it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Forms = System.Windows.Forms;



namespace PQM_Tool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
 {
        // Toolbar and main tabs
        internal Button btnConnect, btnHelp;
        /// <summary>
        /// The connect button's content is this Image rather than text. It is kept as a field so
        /// its Source can be swapped without touching the button. InitializeComponent gives it no
        /// Source, so the button shows no picture until one is assigned.
        /// </summary>
        internal Image imgBtnConnect;
        /// <summary>
        /// Third and last toolbar control, after the connect and help buttons. Its TextChanged
        /// handler runs on every edit, including edits made by setting the Text property from code,
        /// so code that fills this box also runs textBoxAddressChanged.
        /// </summary>
        internal TextBox textBoxAddress;
        /// <summary>
        /// The outer tab control. It is the last child added to the root DockPanel, and DockPanel
        /// fills its last child by default, so it takes all the space the toolbar and the status
        /// bar leave. SelectionChanged is a bubbling routed event, so selection changes from the
        /// combo boxes and the nested tab control on the Harmonics page can also reach
        /// tabControl1_SelectionChanged unless an inner handler marks them handled. The event's
        /// OriginalSource shows which control raised it.
        /// </summary>
        internal TabControl tabControl1;
        /// <summary>
        /// Listed in the order the builders add them, which is also their index in tabControl1:
        /// tabVoltagesAndFrequency is 0, tabUnderDeviation 1, tabOverDeviation 2, tabMainsSignaling
        /// 3, tabUnbalance 4, tabFlicker 5, tabHarmonics 6, tabVoltageEvents 7, tabRVC 8,
        /// tabItemSettings 9 and tabItemData 10. Code that compares SelectedIndex with numbers
        /// depends on this order. Moving a builder call in InitializeComponent shifts every later
        /// index.
        /// </summary>
        internal TabItem tabVoltagesAndFrequency, tabUnderDeviation, tabOverDeviation, tabMainsSignaling, tabUnbalance, tabFlicker, tabHarmonics, tabVoltageEvents, tabRVC, tabItemSettings, tabItemData;

        // Voltages and frequency
        internal Label VoltageFrequency_labelTimestamp_1012c, VoltageFrequency_labelValueV1N_1012c, VoltageFrequency_labelUpdateRateV1N_1012c, VoltageFrequency_labelMeasureUnitV1N_1012c,
            VoltageFrequency_labelValueV2N_1012c, VoltageFrequency_labelUpdateRateV2N_1012c, VoltageFrequency_labelMeasureUnitV2N_1012c,
            VoltageFrequency_labelValueV3N_1012c, VoltageFrequency_labelUpdateRateV3N_1012c, VoltageFrequency_labelMeasureUnitV3N_1012c;
        /// <summary>
        /// Each three-phase suffix group on this page has the same ten labels. There is one
        /// timestamp label, then a value label, an update-rate label and a unit label for each of
        /// V1N, V2N and V3N, giving 1 + 3 × 3 = 10. This declaration and the two below repeat that
        /// shape for the next suffixes.
        /// </summary>
        internal Label VoltageFrequency_labelTimestamp_150180c, VoltageFrequency_labelValueV1N_150180c, VoltageFrequency_labelUpdateRateV1N_150180c, VoltageFrequency_labelMeasureUnitV1N_150180c,
            VoltageFrequency_labelValueV2N_150180c, VoltageFrequency_labelUpdateRateV2N_150180c, VoltageFrequency_labelMeasureUnitV2N_150180c,
            VoltageFrequency_labelValueV3N_150180c, VoltageFrequency_labelUpdateRateV3N_150180c, VoltageFrequency_labelMeasureUnitV3N_150180c;
        /// <summary>
        /// Adding another three-phase group takes ten labels like these, four text boxes and one
        /// flag check box. It also takes a matching 15-control block in
        /// BuildVoltagesAndFrequencyPage, because that builder is where these fields get their
        /// controls and their place on the page.
        /// </summary>
        internal Label VoltageFrequency_labelTimestamp_10min, VoltageFrequency_labelValueV1N_10min, VoltageFrequency_labelUpdateRateV1N_10min, VoltageFrequency_labelMeasureUnitV1N_10min,
            VoltageFrequency_labelValueV2N_10min, VoltageFrequency_labelUpdateRateV2N_10min, VoltageFrequency_labelMeasureUnitV2N_10min,
            VoltageFrequency_labelValueV3N_10min, VoltageFrequency_labelUpdateRateV3N_10min, VoltageFrequency_labelMeasureUnitV3N_10min;
        internal Label VoltageFrequency_labelTimestamp_2h, VoltageFrequency_labelValueV1N_2h, VoltageFrequency_labelUpdateRateV1N_2h, VoltageFrequency_labelMeasureUnitV1N_2h,
            VoltageFrequency_labelValueV2N_2h, VoltageFrequency_labelUpdateRateV2N_2h, VoltageFrequency_labelMeasureUnitV2N_2h,
            VoltageFrequency_labelValueV3N_2h, VoltageFrequency_labelUpdateRateV3N_2h, VoltageFrequency_labelMeasureUnitV3N_2h;
        /// <summary>
        /// The 10s group has one channel instead of three, so it needs only four labels: timestamp,
        /// value, update rate and unit. label1 and label2 are the captions placed directly before
        /// txtBoxV1012cBlockNumber and txtBoxV150180cBlockNumber at the end of the page.
        /// </summary>
        internal Label VoltageFrequency_labelTimestamp_10s, VoltageFrequency_labelValueFrequency_10s, VoltageFrequency_labelUpdateRateFrequency_10s, VoltageFrequency_labelMeasureUnitFrequency_10s, label1, label2;
        /// <summary>
        /// Twenty boxes in all. Each of the four three-phase groups has a timestamp box and three
        /// value boxes (16), the 10s frequency group has a timestamp box and a value box (2), and
        /// two block-number boxes close the page (2).
        /// </summary>
        internal TextBox VoltageFrequency_textboxTimestamp_1012c, VoltageFrequency_textboxValueV1N_1012c, VoltageFrequency_textboxValueV2N_1012c, VoltageFrequency_textboxValueV3N_1012c,
            VoltageFrequency_textboxTimestamp_150180c, VoltageFrequency_textboxValueV1N_150180c, VoltageFrequency_textboxValueV2N_150180c, VoltageFrequency_textboxValueV3N_150180c,
            VoltageFrequency_textboxTimestamp_10min, VoltageFrequency_textboxValueV1N_10min, VoltageFrequency_textboxValueV2N_10min, VoltageFrequency_textboxValueV3N_10min,
            VoltageFrequency_textboxTimestamp_2h, VoltageFrequency_textboxValueV1N_2h, VoltageFrequency_textboxValueV2N_2h, VoltageFrequency_textboxValueV3N_2h,
            VoltageFrequency_textboxTimestamp_10s, VoltageFrequency_textboxValueFrequency_10s, txtBoxV1012cBlockNumber, txtBoxV150180cBlockNumber;
        /// <summary>
        /// One flag per group, five in all, and each gets both a Checked and an Unchecked handler
        /// in the builder. WPF raises those whenever IsChecked becomes true or false, whether a
        /// user clicked or code set the property. Setting it to null raises Indeterminate, which
        /// has no handler here, so neither handler runs.
        /// </summary>
        internal CheckBox VoltageFrequency_checkboxFlagVoltage_1012c, VoltageFrequency_checkboxFlagVoltage_150180c, VoltageFrequency_checkboxFlagVoltage_10min, VoltageFrequency_checkboxFlagVoltage_2h, VoltageFrequency_checkboxFlagFrequency_10s;

        // Under deviation
        internal Label Under_labelV1NUnderDev, Under_labelV1NUnderDev1012c, Under_label3, Under_label4, Under_labelV2NUnderDev1012c, Under_label6, Under_label7,
            Under_labelV3NUnderDev1012c, Under_label9, Under_label10, Under_labelV12UnderDev1012c, Under_label12, Under_label13,
            Under_labelV23UnderDev1012c, Under_label15, Under_label16, Under_labelV31UnderDev1012c, Under_label18;
        /// <summary>
        /// Captions around the Under deviation text boxes, named only by number. The 150180c and 2h
        /// rows place two around each of their six boxes (12 each), the 10min row uses 18 around
        /// its six boxes, and label3 and label4 are added last, giving 12 + 18 + 12 + 2 = 44
        /// labels.
        /// </summary>
        internal Label label47, label48, label50, label51, label53, label54, label56, label57, label59, label60, label62, label63,
            label70, label71, label72, label73, label74, label75, label76, label77, label78, label79, label80, label81, label82, label83, label84, label85, label86, label87,
            label95, label96, label98, label99, label101, label102, label104, label105, label107, label108, label110, label111, label3, label4;
        /// <summary>
        /// Each aggregation has six boxes, one each for V1N, V2N, V3N, V12, V23 and V31, so four
        /// aggregations give 24. Add one timestamp box per aggregation (4) and two block-number
        /// boxes for 30 in all. The Over deviation section declares the same 30 with Over names.
        /// </summary>
        internal TextBox Under_txtBoxV1NUnderDev1012c, Under_txtBoxV2NUnderDev1012c, Under_txtBoxV3NUnderDev1012c, Under_txtBoxV12UnderDev1012c, Under_txtBoxV23UnderDev1012c, Under_txtBoxV31UnderDev1012c,
            Under_txtBoxV1NUnderDev150180c, Under_txtBoxV2NUnderDev150180c, Under_txtBoxV3NUnderDev150180c, Under_txtBoxV12UnderDev150180c, Under_txtBoxV23UnderDev150180c, Under_txtBoxV31UnderDev150180c,
            Under_txtBoxV1NUnderDev10min, Under_txtBoxV2NUnderDev10min, Under_txtBoxV3NUnderDev10min, Under_txtBoxV12UnderDev10min, Under_txtBoxV23UnderDev10min, Under_txtBoxV31UnderDev10min,
            Under_txtBoxV1NUnderDev2h, Under_txtBoxV2NUnderDev2h, Under_txtBoxV3NUnderDev2h, Under_txtBoxV12UnderDev2h, Under_txtBoxV23UnderDev2h, Under_txtBoxV31UnderDev2h,
            Under1012c_txtBoxTimestamp, Under150180c_txtBoxTimestamp, Under10min_txtBoxTimestamp, Under2h_txtBoxTimestamp,
            txtBoxUnderDeviation1012cBlockNumber, txtBoxUnderDeviation150180cBlockNumber;
        /// <summary>
        /// One flag per aggregation, each placed right after its own timestamp box. The 1012c
        /// timestamp and flag follow that row directly. The other three timestamp-and-flag pairs
        /// are added together after the 2h row, so on screen they sit at the end of the page rather
        /// than beside their rows.
        /// </summary>
        internal CheckBox Under1012c_chbFlag, Under150180c_chbFlag, Under10min_chbFlag, Under2h_chbFlag;

        // Over deviation
        internal Label Over_labelV1NOverDev, Over_labelV1NOverDev1012c, Over_label3, Over_label4, Over_labelV2NOverDev1012c, Over_label6, Over_label7,
            Over_labelV3NOverDev1012c, Over_label9, Over_label10, Over_labelV12OverDev1012c, Over_label12, Over_label13,
            Over_labelV23OverDev1012c, Over_label15, Over_label16, Over_labelV31OverDev1012c, Over_label18;
        /// <summary>
        /// Over deviation counterparts of the numbered Under labels, using the same numbers behind
        /// an Over prefix. label46 and label49 take the place label3 and label4 have on the Under
        /// page: both are added last, after the block-number boxes.
        /// </summary>
        internal Label labelOver47, labelOver48, labelOver50, labelOver51, labelOver53, labelOver54, labelOver56, labelOver57, labelOver59, labelOver60, labelOver62, labelOver63,
            labelOver70, labelOver71, labelOver72, labelOver73, labelOver74, labelOver75, labelOver76, labelOver77, labelOver78, labelOver79, labelOver80, labelOver81, labelOver82, labelOver83, labelOver84, labelOver85, labelOver86, labelOver87,
            labelOver95, labelOver96, labelOver98, labelOver99, labelOver101, labelOver102, labelOver104, labelOver105, labelOver107, labelOver108, labelOver110, labelOver111, label46, label49;
        /// <summary>
        /// Same 30-box layout as the Under section, in the same order: six channels times four
        /// aggregations, then four timestamps and two block-number boxes.
        /// </summary>
        internal TextBox Over_txtBoxV1NOverDev1012c, Over_txtBoxV2NOverDev1012c, Over_txtBoxV3NOverDev1012c, Over_txtBoxV12OverDev1012c, Over_txtBoxV23OverDev1012c, Over_txtBoxV31OverDev1012c,
            Over_txtBoxV1NOverDev150180c, Over_txtBoxV2NOverDev150180c, Over_txtBoxV3NOverDev150180c, Over_txtBoxV12OverDev150180c, Over_txtBoxV23OverDev150180c, Over_txtBoxV31OverDev150180c,
            Over_txtBoxV1NOverDev10min, Over_txtBoxV2NOverDev10min, Over_txtBoxV3NOverDev10min, Over_txtBoxV12OverDev10min, Over_txtBoxV23OverDev10min, Over_txtBoxV31OverDev10min,
            Over_txtBoxV1NOverDev2h, Over_txtBoxV2NOverDev2h, Over_txtBoxV3NOverDev2h, Over_txtBoxV12OverDev2h, Over_txtBoxV23OverDev2h, Over_txtBoxV31OverDev2h,
            Over1012c_txtBoxTimestamp, Over150180c_txtBoxTimestamp, Over10min_txtBoxTimestamp, Over2h_txtBoxTimestamp,
            txtBoxOverDeviation1012cBlockNumber, txtBoxOverDeviation150180cBlockNumber;
        /// <summary>
        /// Placed exactly like the Under flags: the 1012c flag sits beside its row, and the other
        /// three follow the 2h row.
        /// </summary>
        internal CheckBox Over1012c_chbFlag, Over150180c_chbFlag, Over10min_chbFlag, Over2h_chbFlag;

        // Mains signalling
        internal Label label6, label8, label9, label20, label14, label15, label11, label12, label17, label140, label45, label5;
        /// <summary>
        /// All 25 of these labels sit inside gbMainsSignaling150180c, not on the page. Each of five
        /// signals n has lblMainsSignaling n, its _150180c label and its V1N label (15), then a V2N
        /// label and a V3N label (10). The group box starts hidden, so none of them shows until its
        /// Visibility changes.
        /// </summary>
        internal Label lblMainsSignaling1, lblMainsSignaling1_150180c, lblMainsSignaling1_V1N_150180c, lblMainsSignaling2, lblMainsSignaling2_150180c, lblMainsSignaling2_V1N_150180c,
            lblMainsSignaling3, lblMainsSignaling3_150180c, lblMainsSignaling3_V1N_150180c, lblMainsSignaling4, lblMainsSignaling4_150180c, lblMainsSignaling4_V1N_150180c,
            lblMainsSignaling5, lblMainsSignaling5_150180c, lblMainsSignaling5_V1N_150180c,
            lblMainsSignaling1_V2N_150180c, lblMainsSignaling2_V2N_150180c, lblMainsSignaling3_V2N_150180c, lblMainsSignaling4_V2N_150180c, lblMainsSignaling5_V2N_150180c,
            lblMainsSignaling1_V3N_150180c, lblMainsSignaling2_V3N_150180c, lblMainsSignaling3_V3N_150180c, lblMainsSignaling4_V3N_150180c, lblMainsSignaling5_V3N_150180c;
        /// <summary>
        /// Three first-signal boxes, one per phase, and their three timestamp boxes sit on the
        /// page. The 15 per-phase, per-signal boxes (3 phases × 5 signals) and their one shared
        /// timestamp box sit inside the hidden group. The block-number box comes after the group,
        /// so 3 + 3 + 15 + 1 + 1 = 23.
        /// </summary>
        internal TextBox MainsSignaling_txtBoxV1NMS11012c, MainsSignaling_txtBoxV2NMS11012c, MainsSignaling_txtBoxV3NMS11012c,
            MainsSignaling_txtBoxV1N1012cTimestamp, MainsSignaling_txtBoxV2N1012cTimestamp, MainsSignaling_txtBoxV3N1012cTimestamp,
            MainsSignaling_txtBoxV1NMS1150180c, MainsSignaling_txtBoxV1NMS2150180c, MainsSignaling_txtBoxV1NMS3150180c, MainsSignaling_txtBoxV1NMS4150180c, MainsSignaling_txtBoxV1NMS5150180c,
            MainsSignaling_txtBoxV2NMS1150180c, MainsSignaling_txtBoxV2NMS2150180c, MainsSignaling_txtBoxV2NMS3150180c, MainsSignaling_txtBoxV2NMS4150180c, MainsSignaling_txtBoxV2NMS5150180c,
            MainsSignaling_txtBoxV3NMS1150180c, MainsSignaling_txtBoxV3NMS2150180c, MainsSignaling_txtBoxV3NMS3150180c, MainsSignaling_txtBoxV3NMS4150180c, MainsSignaling_txtBoxV3NMS5150180c,
            MainsSignaling_txtBox150180cTimestamp, txtBoxMainsSignalingBlockNumber;
        /// <summary>
        /// Three per-phase flags sit on the page, and one flag inside the hidden group covers all
        /// 15 group values. Each has its own Checked and Unchecked pair, eight handlers in total.
        /// </summary>
        internal CheckBox MainsSignaling_chbV1NMS11012cFlag, MainsSignaling_chbV2NMS11012cFlag, MainsSignaling_chbV3NMS11012cFlag, MainsSignaling_chb150180cFlag;
        /// <summary>
        /// Starts with Visibility.Hidden. A hidden element is not drawn and takes no input, but it
        /// still reserves its full size in the page's WrapPanel. Showing it later fills that gap
        /// without moving the controls after it, whereas Collapsed would let them move up.
        /// </summary>
        internal GroupBox gbMainsSignaling150180c;

        // Unbalance
        internal Label Unbalance_labelTimestamp_1012c, Unbalance_labelValueU2_1012c, Unbalance_labelUpdateRateU2_1012c, Unbalance_labelMeasureUnitU2_1012c,
            Unbalance_labelValueU0_1012c, Unbalance_labelUpdateRateU0_1012c, Unbalance_labelMeasureUnitU0_1012c,
            Unbalance_labelTimestamp_150180c, Unbalance_labelValueU2_150180c, Unbalance_labelUpdateRateU2_150180c, Unbalance_labelMeasureUnitU2_150180c,
            Unbalance_labelValueU0_150180c, Unbalance_labelUpdateRateU0_150180c, Unbalance_labelMeasureUnitU0_150180c,
            Unbalance_labelTimestamp_10min, Unbalance_labelValueU2_10min, Unbalance_labelUpdateRateU2_10min, Unbalance_labelMeasureUnitU2_10min,
            Unbalance_labelValueU0_10min, Unbalance_labelUpdateRateU0_10min, Unbalance_labelMeasureUnitU0_10min,
            Unbalance_labelTimestamp_2h, Unbalance_labelValueU2_2h, Unbalance_labelUpdateRateU2_2h, Unbalance_labelMeasureUnitU2_2h,
            Unbalance_labelValueU0_2h, Unbalance_labelUpdateRateU0_2h, Unbalance_labelMeasureUnitU0_2h, label7, label10;
        /// <summary>
        /// Each aggregation has a timestamp box and one box each for U2 and U0, so four
        /// aggregations give 12. The two block-number boxes at the end of the page make 14.
        /// </summary>
        internal TextBox Unbalance_textboxTimestamp_1012c, Unbalance_textboxValueU2_1012c, Unbalance_textboxValueU0_1012c,
            Unbalance_textboxTimestamp_150180c, Unbalance_textboxValueU2_150180c, Unbalance_textboxValueU0_150180c,
            Unbalance_textboxTimestamp_10min, Unbalance_textboxValueU2_10min, Unbalance_textboxValueU0_10min,
            Unbalance_textboxTimestamp_2h, Unbalance_textboxValueU2_2h, Unbalance_textboxValueU0_2h,
            txtBoxUnbalance1012cBlockNumber, txtBoxUnbalance150180cBlockNumber;
        /// <summary>
        /// One per aggregation. On screen each sits after its U2 unit label and before the U0
        /// entries of the same aggregation.
        /// </summary>
        internal CheckBox Unbalance_checkboxFlag_1012c, Unbalance_checkboxFlag_150180c, Unbalance_checkboxFlag_10min, Unbalance_checkboxFlag_2h;

        // Flicker
        internal Label Flicker_labelTimestamp_1012c, Flicker_labelValueP1inst_1012c, Flicker_labelUpdateRateP1inst_1012c, Flicker_labelMeasureUnitP1inst_1012c,
            Flicker_labelValueP2inst_1012c, Flicker_labelUpdateRateP2inst_1012c, Flicker_labelMeasureUnitP2inst_1012c,
            Flicker_labelValueP3inst_1012c, Flicker_labelUpdateRateP3inst_1012c, Flicker_labelMeasureUnitP3inst_1012c,
            Flicker_labelTimestamp_10min, Flicker_labelValueP1st_10min, Flicker_labelUpdateRateP1st_10min, Flicker_labelMeasureUnitP1st_10min,
            Flicker_labelValueP2st_10min, Flicker_labelUpdateRateP2st_10min, Flicker_labelMeasureUnitP2st_10min,
            Flicker_labelValueP3st_10min, Flicker_labelUpdateRateP3st_10min, Flicker_labelMeasureUnitP3st_10min,
            Flicker_labelTimestamp_2h, Flicker_labelValueP1it_2h, Flicker_labelUpdateRateP1it_2h, Flicker_labelMeasureUnitP1it_2h,
            Flicker_labelValueP2it_2h, Flicker_labelUpdateRateP2it_2h, Flicker_labelMeasureUnitP2it_2h,
            Flicker_labelValueP3it_2h, Flicker_labelUpdateRateP3it_2h, Flicker_labelMeasureUnitP3it_2h, label13;
        /// <summary>
        /// Three aggregations each have a timestamp box and three value boxes (12), plus a single
        /// block-number box. The flicker page has no 150180c group and so no second block-number
        /// box.
        /// </summary>
        internal TextBox Flicker_textboxTimestamp_1012c, Flicker_textboxValueP1inst_1012c, Flicker_textboxValueP2inst_1012c, Flicker_textboxValueP3inst_1012c,
            Flicker_textboxTimestamp_10min, Flicker_textboxValueP1st_10min, Flicker_textboxValueP2st_10min, Flicker_textboxValueP3st_10min,
            Flicker_textboxTimestamp_2h, Flicker_textboxValueP1it_2h, Flicker_textboxValueP2it_2h, Flicker_textboxValueP3it_2h,
            txtBoxFlicker1012cBlockNumber;
        /// <summary>
        /// Unlike on the voltage and unbalance pages, each flicker flag is placed directly after
        /// its timestamp box, ahead of the three values it belongs with.
        /// </summary>
        internal CheckBox Flicker_checkboxFlag_1012c, Flicker_checkboxFlag_10min, Flicker_checkboxFlag_2h;

        // Harmonics and interharmonics
        internal Label Harmonics_labelPhaseLine, Harmonics_labelAggregation, Harmonics_labelTimestamp, lblHarmonics1012cBlockNumber, lblHarmonics150180cBlockNumber;
        /// <summary>
        /// Two selector combos, each with its own SelectionChanged handler. No items are added to
        /// them here, so each starts empty with SelectedIndex -1 until items are supplied.
        /// </summary>
        internal ComboBox Harmonics_comboBoxPhaseLine, Harmonics_comboBoxAggregation;
        /// <summary>
        /// A second tab control, nested inside the Harmonics page and separate from tabControl1. It
        /// has its own index space: Harmonics_tabHarmonics is 0 and Harmonics_tabInterharmonics is
        /// 1, in the order NewPage adds them.
        /// </summary>
        internal TabControl Harmonics_tabControl;
        internal TabItem Harmonics_tabHarmonics, Harmonics_tabInterharmonics;
        /// <summary>
        /// The timestamp box sits on the outer Harmonics page after Harmonics_tabControl, so it
        /// serves both nested tabs. The two block-number boxes and their labels start hidden but
        /// keep their space on the page.
        /// </summary>
        internal TextBox Harmonics_textboxTimestamp, txtBoxHarmonics1012cBlockNumber, txtBoxHarmonics150180cBlockNumber;
        /// <summary>
        /// The single flag for the whole Harmonics page, shared by both nested tabs like the
        /// timestamp.
        /// </summary>
        internal CheckBox Harmonics_checkboxFlag;
        /// <summary>
        /// Fifty-one value labels, one per row of the Harmonics tab. Each row is added as label,
        /// text box and unit label with the same two-digit suffix, so row 7 is
        /// Harmonics_labelValue07, Harmonics_textboxValue07 and Harmonics_labelMeasureUnitValue07.
        /// </summary>
        internal Label Harmonics_labelValue01, Harmonics_labelValue02, Harmonics_labelValue03, Harmonics_labelValue04, Harmonics_labelValue05, Harmonics_labelValue06, Harmonics_labelValue07, Harmonics_labelValue08, Harmonics_labelValue09, Harmonics_labelValue10,
            Harmonics_labelValue11, Harmonics_labelValue12, Harmonics_labelValue13, Harmonics_labelValue14, Harmonics_labelValue15, Harmonics_labelValue16, Harmonics_labelValue17, Harmonics_labelValue18, Harmonics_labelValue19, Harmonics_labelValue20,
            Harmonics_labelValue21, Harmonics_labelValue22, Harmonics_labelValue23, Harmonics_labelValue24, Harmonics_labelValue25, Harmonics_labelValue26, Harmonics_labelValue27, Harmonics_labelValue28, Harmonics_labelValue29, Harmonics_labelValue30,
            Harmonics_labelValue31, Harmonics_labelValue32, Harmonics_labelValue33, Harmonics_labelValue34, Harmonics_labelValue35, Harmonics_labelValue36, Harmonics_labelValue37, Harmonics_labelValue38, Harmonics_labelValue39, Harmonics_labelValue40,
            Harmonics_labelValue41, Harmonics_labelValue42, Harmonics_labelValue43, Harmonics_labelValue44, Harmonics_labelValue45, Harmonics_labelValue46, Harmonics_labelValue47, Harmonics_labelValue48, Harmonics_labelValue49, Harmonics_labelValue50,
            Harmonics_labelValue51;
        /// <summary>
        /// The value boxes for rows 01 to 51, each placed between its value label and its unit
        /// label.
        /// </summary>
        internal TextBox Harmonics_textboxValue01, Harmonics_textboxValue02, Harmonics_textboxValue03, Harmonics_textboxValue04, Harmonics_textboxValue05, Harmonics_textboxValue06, Harmonics_textboxValue07, Harmonics_textboxValue08, Harmonics_textboxValue09, Harmonics_textboxValue10,
            Harmonics_textboxValue11, Harmonics_textboxValue12, Harmonics_textboxValue13, Harmonics_textboxValue14, Harmonics_textboxValue15, Harmonics_textboxValue16, Harmonics_textboxValue17, Harmonics_textboxValue18, Harmonics_textboxValue19, Harmonics_textboxValue20,
            Harmonics_textboxValue21, Harmonics_textboxValue22, Harmonics_textboxValue23, Harmonics_textboxValue24, Harmonics_textboxValue25, Harmonics_textboxValue26, Harmonics_textboxValue27, Harmonics_textboxValue28, Harmonics_textboxValue29, Harmonics_textboxValue30,
            Harmonics_textboxValue31, Harmonics_textboxValue32, Harmonics_textboxValue33, Harmonics_textboxValue34, Harmonics_textboxValue35, Harmonics_textboxValue36, Harmonics_textboxValue37, Harmonics_textboxValue38, Harmonics_textboxValue39, Harmonics_textboxValue40,
            Harmonics_textboxValue41, Harmonics_textboxValue42, Harmonics_textboxValue43, Harmonics_textboxValue44, Harmonics_textboxValue45, Harmonics_textboxValue46, Harmonics_textboxValue47, Harmonics_textboxValue48, Harmonics_textboxValue49, Harmonics_textboxValue50,
            Harmonics_textboxValue51;
        /// <summary>
        /// Unit labels closing each row. With three controls per row, the Harmonics tab's WrapPanel
        /// holds 51 × 3 = 153 children.
        /// </summary>
        internal Label Harmonics_labelMeasureUnitValue01, Harmonics_labelMeasureUnitValue02, Harmonics_labelMeasureUnitValue03, Harmonics_labelMeasureUnitValue04, Harmonics_labelMeasureUnitValue05, Harmonics_labelMeasureUnitValue06, Harmonics_labelMeasureUnitValue07, Harmonics_labelMeasureUnitValue08, Harmonics_labelMeasureUnitValue09, Harmonics_labelMeasureUnitValue10,
            Harmonics_labelMeasureUnitValue11, Harmonics_labelMeasureUnitValue12, Harmonics_labelMeasureUnitValue13, Harmonics_labelMeasureUnitValue14, Harmonics_labelMeasureUnitValue15, Harmonics_labelMeasureUnitValue16, Harmonics_labelMeasureUnitValue17, Harmonics_labelMeasureUnitValue18, Harmonics_labelMeasureUnitValue19, Harmonics_labelMeasureUnitValue20,
            Harmonics_labelMeasureUnitValue21, Harmonics_labelMeasureUnitValue22, Harmonics_labelMeasureUnitValue23, Harmonics_labelMeasureUnitValue24, Harmonics_labelMeasureUnitValue25, Harmonics_labelMeasureUnitValue26, Harmonics_labelMeasureUnitValue27, Harmonics_labelMeasureUnitValue28, Harmonics_labelMeasureUnitValue29, Harmonics_labelMeasureUnitValue30,
            Harmonics_labelMeasureUnitValue31, Harmonics_labelMeasureUnitValue32, Harmonics_labelMeasureUnitValue33, Harmonics_labelMeasureUnitValue34, Harmonics_labelMeasureUnitValue35, Harmonics_labelMeasureUnitValue36, Harmonics_labelMeasureUnitValue37, Harmonics_labelMeasureUnitValue38, Harmonics_labelMeasureUnitValue39, Harmonics_labelMeasureUnitValue40,
            Harmonics_labelMeasureUnitValue41, Harmonics_labelMeasureUnitValue42, Harmonics_labelMeasureUnitValue43, Harmonics_labelMeasureUnitValue44, Harmonics_labelMeasureUnitValue45, Harmonics_labelMeasureUnitValue46, Harmonics_labelMeasureUnitValue47, Harmonics_labelMeasureUnitValue48, Harmonics_labelMeasureUnitValue49, Harmonics_labelMeasureUnitValue50,
            Harmonics_labelMeasureUnitValue51;
        /// <summary>
        /// The Interharmonics tab repeats the Harmonics rows one for one with the same suffixes 01
        /// to 51. The same row number therefore addresses matching controls on both nested tabs.
        /// </summary>
        internal Label Interharmonics_labelValue01, Interharmonics_labelValue02, Interharmonics_labelValue03, Interharmonics_labelValue04, Interharmonics_labelValue05, Interharmonics_labelValue06, Interharmonics_labelValue07, Interharmonics_labelValue08, Interharmonics_labelValue09, Interharmonics_labelValue10,
            Interharmonics_labelValue11, Interharmonics_labelValue12, Interharmonics_labelValue13, Interharmonics_labelValue14, Interharmonics_labelValue15, Interharmonics_labelValue16, Interharmonics_labelValue17, Interharmonics_labelValue18, Interharmonics_labelValue19, Interharmonics_labelValue20,
            Interharmonics_labelValue21, Interharmonics_labelValue22, Interharmonics_labelValue23, Interharmonics_labelValue24, Interharmonics_labelValue25, Interharmonics_labelValue26, Interharmonics_labelValue27, Interharmonics_labelValue28, Interharmonics_labelValue29, Interharmonics_labelValue30,
            Interharmonics_labelValue31, Interharmonics_labelValue32, Interharmonics_labelValue33, Interharmonics_labelValue34, Interharmonics_labelValue35, Interharmonics_labelValue36, Interharmonics_labelValue37, Interharmonics_labelValue38, Interharmonics_labelValue39, Interharmonics_labelValue40,
            Interharmonics_labelValue41, Interharmonics_labelValue42, Interharmonics_labelValue43, Interharmonics_labelValue44, Interharmonics_labelValue45, Interharmonics_labelValue46, Interharmonics_labelValue47, Interharmonics_labelValue48, Interharmonics_labelValue49, Interharmonics_labelValue50,
            Interharmonics_labelValue51;
        internal TextBox Interharmonics_textboxValue01, Interharmonics_textboxValue02, Interharmonics_textboxValue03, Interharmonics_textboxValue04, Interharmonics_textboxValue05, Interharmonics_textboxValue06, Interharmonics_textboxValue07, Interharmonics_textboxValue08, Interharmonics_textboxValue09, Interharmonics_textboxValue10,
            Interharmonics_textboxValue11, Interharmonics_textboxValue12, Interharmonics_textboxValue13, Interharmonics_textboxValue14, Interharmonics_textboxValue15, Interharmonics_textboxValue16, Interharmonics_textboxValue17, Interharmonics_textboxValue18, Interharmonics_textboxValue19, Interharmonics_textboxValue20,
            Interharmonics_textboxValue21, Interharmonics_textboxValue22, Interharmonics_textboxValue23, Interharmonics_textboxValue24, Interharmonics_textboxValue25, Interharmonics_textboxValue26, Interharmonics_textboxValue27, Interharmonics_textboxValue28, Interharmonics_textboxValue29, Interharmonics_textboxValue30,
            Interharmonics_textboxValue31, Interharmonics_textboxValue32, Interharmonics_textboxValue33, Interharmonics_textboxValue34, Interharmonics_textboxValue35, Interharmonics_textboxValue36, Interharmonics_textboxValue37, Interharmonics_textboxValue38, Interharmonics_textboxValue39, Interharmonics_textboxValue40,
            Interharmonics_textboxValue41, Interharmonics_textboxValue42, Interharmonics_textboxValue43, Interharmonics_textboxValue44, Interharmonics_textboxValue45, Interharmonics_textboxValue46, Interharmonics_textboxValue47, Interharmonics_textboxValue48, Interharmonics_textboxValue49, Interharmonics_textboxValue50,
            Interharmonics_textboxValue51;
        /// <summary>
        /// Unit labels for the interharmonics rows. Like the Harmonics tab, this tab's WrapPanel
        /// holds 153 children.
        /// </summary>
        internal Label Interharmonics_labelMeasureUnitValue01, Interharmonics_labelMeasureUnitValue02, Interharmonics_labelMeasureUnitValue03, Interharmonics_labelMeasureUnitValue04, Interharmonics_labelMeasureUnitValue05, Interharmonics_labelMeasureUnitValue06, Interharmonics_labelMeasureUnitValue07, Interharmonics_labelMeasureUnitValue08, Interharmonics_labelMeasureUnitValue09, Interharmonics_labelMeasureUnitValue10,
            Interharmonics_labelMeasureUnitValue11, Interharmonics_labelMeasureUnitValue12, Interharmonics_labelMeasureUnitValue13, Interharmonics_labelMeasureUnitValue14, Interharmonics_labelMeasureUnitValue15, Interharmonics_labelMeasureUnitValue16, Interharmonics_labelMeasureUnitValue17, Interharmonics_labelMeasureUnitValue18, Interharmonics_labelMeasureUnitValue19, Interharmonics_labelMeasureUnitValue20,
            Interharmonics_labelMeasureUnitValue21, Interharmonics_labelMeasureUnitValue22, Interharmonics_labelMeasureUnitValue23, Interharmonics_labelMeasureUnitValue24, Interharmonics_labelMeasureUnitValue25, Interharmonics_labelMeasureUnitValue26, Interharmonics_labelMeasureUnitValue27, Interharmonics_labelMeasureUnitValue28, Interharmonics_labelMeasureUnitValue29, Interharmonics_labelMeasureUnitValue30,
            Interharmonics_labelMeasureUnitValue31, Interharmonics_labelMeasureUnitValue32, Interharmonics_labelMeasureUnitValue33, Interharmonics_labelMeasureUnitValue34, Interharmonics_labelMeasureUnitValue35, Interharmonics_labelMeasureUnitValue36, Interharmonics_labelMeasureUnitValue37, Interharmonics_labelMeasureUnitValue38, Interharmonics_labelMeasureUnitValue39, Interharmonics_labelMeasureUnitValue40,
            Interharmonics_labelMeasureUnitValue41, Interharmonics_labelMeasureUnitValue42, Interharmonics_labelMeasureUnitValue43, Interharmonics_labelMeasureUnitValue44, Interharmonics_labelMeasureUnitValue45, Interharmonics_labelMeasureUnitValue46, Interharmonics_labelMeasureUnitValue47, Interharmonics_labelMeasureUnitValue48, Interharmonics_labelMeasureUnitValue49, Interharmonics_labelMeasureUnitValue50,
            Interharmonics_labelMeasureUnitValue51;

        // Voltage events and RVC
        internal Label VoltageEvents_labelSagsSweels, VoltageEvents_labelSagsSweelsPhasesLines, VoltageEvents_labelSagsSweelsPhasesLinesType, VoltageEvents_labelSagsSweelsStart, VoltageEvents_labelSagsSweelsDuration,
            VoltageEvents_labelSagsSweelsDepthPeak, VoltageEvents_labelSagsSweelsDepthPeakMeasureUnit, VoltageEvents_labelSagsSweelsDepthPeakPercentage, VoltageEvents_labelSagsSweelsDepthPeakPercentageMeasureUnit,
            VoltageEvents_labelInterruptions, VoltageEvents_labelInterruptionsPhasesLines, VoltageEvents_labelInterruptionsStart, VoltageEvents_labelInterruptionsDuration,
            VoltageEvents_labelInterruptionsDepthPeak, VoltageEvents_labelInterruptionsDepthPeakMeasureUnit, VoltageEvents_labelInterruptionsDepthPeakPercentage, VoltageEvents_labelInterruptionsDepthPeakPercentageMeasureUnit,
            VoltageEvents_labelRVCPhasesLines, VoltageEvents_labelRVCStart, VoltageEvents_labelRVCDuration, VoltageEvents_labelRVCDepthPeak, VoltageEvents_labelRVCDepthPeakMeasureUnit,
            VoltageEvents_labelRVCDepthPeakPercentage, VoltageEvents_labelRVCDepthPeakPercentageMeasureUnit, label19, label64;
        /// <summary>
        /// Fourteen boxes. Sags and swells have five (type, start, duration, depth or peak, and its
        /// percentage). Interruptions have four, with no type box. The RVC tab has five, with a
        /// steady-state difference box where sags and swells have the type box.
        /// </summary>
        internal TextBox VoltageEvents_textboxSagsSweelsPhasesLinesType, VoltageEvents_textboxSagsSweelsStart, VoltageEvents_textboxSagsSweelsDuration, VoltageEvents_textboxSagsSweelsDepthPeak, VoltageEvents_textboxSagsSweelsDepthPeakPercentage,
            VoltageEvents_textboxInterruptionsStart, VoltageEvents_textboxInterruptionsDuration, VoltageEvents_textboxInterruptionsDepthPeak, VoltageEvents_textboxInterruptionsDepthPeakPercentage,
            VoltageEvents_textboxRVCStart, VoltageEvents_textboxRVCDuration, VoltageEvents_textboxRVCDepthPeak, VoltageEvents_textboxRVCDepthPeakPercentage, VoltageEvents_textboxRVCSteadyStateDiff;
        /// <summary>
        /// Three phase-or-line boxes, A, B and C, for each of the three event kinds, nine in all.
        /// The RVC boxes go on the separate tabRVC page and the other six on tabVoltageEvents.
        /// </summary>
        internal CheckBox VoltageEvents_checkboxSagsSweelsPhasesLinesA, VoltageEvents_checkboxSagsSweelsPhasesLinesB, VoltageEvents_checkboxSagsSweelsPhasesLinesC,
            VoltageEvents_checkboxInterruptionsPhasesLinesA, VoltageEvents_checkboxInterruptionsPhasesLinesB, VoltageEvents_checkboxInterruptionsPhasesLinesC,
            VoltageEvents_checkboxRVCPhasesLinesA, VoltageEvents_checkboxRVCPhasesLinesB, VoltageEvents_checkboxRVCPhasesLinesC;

        // Settings
        internal Grid settingsGrid;
        /// <summary>
        /// The first control on the Settings page, added before the four groups so it leads the
        /// page. Its caption and Click handler are set in BuildSettingsPage.
        /// </summary>
        internal Button buttonEditSetup;
        /// <summary>
        /// The numbers do not follow placement. BuildSettingsPage adds groupBox1 (Network), then
        /// groupBox3 (Trigger), then groupBox2 (Measure), then groupBox4 (Digital input), and that
        /// add order is the order on screen.
        /// </summary>
        internal GroupBox groupBox1, groupBox2, groupBox3, groupBox4;
        /// <summary>
        /// One Grid per setting, each created empty. An empty Grid measures to zero size, so in the
        /// WrapPanels these grids take no room until children are added to them. The names ending
        /// in VGr and TGr in the Trigger group have no caption of their own.
        /// </summary>
        internal Grid ip_addrGr, netmaskGr, dev_idGr, dns1_addrGr, dns2_addrGr, gatew_addrGr,
            threshold_highGr, threshold_lowGr, threshold_veryGr, pre_in_cyclesGr, post_in_cyclesGr, pre_out_cyclesGr, post_out_cyclesGr, rse_algoGr,
            threshold_highVGr, threshold_lowVGr, threshold_veryVGr, pre_in_cyclesTGr, post_in_cyclesTGr, pre_out_cyclesTGr, post_out_cyclesTGr,
            wiringGr, v_prim_fs_3phGr, v_sec_fs_3phGr, vnom_3phGr, rtc_corrGr, digital_inputGr;
        /// <summary>
        /// Nineteen fixed captions, each given its text in BuildSettingsPage. Unlike the empty
        /// grids, they take space and show from the start.
        /// </summary>
        internal TextBlock ip_addrTb, netmaskTb, dev_idTb, dns1_addrTb, dns2_addrTb, gatew_addrTb,
            threshold_highTb, threshold_lowTb, threshold_veryTb, pre_in_cyclesTb, post_in_cyclesTb, pre_out_cyclesTb, post_out_cyclesTb, rse_algoTb,
            wiringTb, v_prim_fs_3phTb, v_sec_fs_3phTb, vnom_3phTb, rtc_corrTb;

        // Data
        internal Label labelLocalfolder, labelTimestampLastReceivedHistoryMeasures, labelDownload, labelDownloadCompleted, labelFormat, labelFormatCompleted, labelEventNumberDescription, labelEventNumber;
        /// <summary>
        /// The only text box on the Data page, placed between the "Local folder" label and the
        /// button with the same caption.
        /// </summary>
        internal TextBox textBoxLocalfolder;
        /// <summary>
        /// buttonLocalFolder sits on the page, buttonUploadHistoryMeasures in the History measures
        /// group and buttonEventNumber in the Event number group. buttonDownload and buttonFormat
        /// are added to the page itself after all four groups, not inside the Download and Format
        /// groups.
        /// </summary>
        internal Button buttonLocalFolder, buttonUploadHistoryMeasures, buttonEventNumber, buttonDownload, buttonFormat;
        /// <summary>
        /// Added to the Data page in this order: History measures, Download, Format, Event number.
        /// That is their order on screen.
        /// </summary>
        internal GroupBox groupBoxTask, groupBoxDownload, groupBoxFormat, groupBoxEventNumber;
        /// <summary>
        /// The history-measures bar is visible from the start. The Download and Format bars start
        /// Hidden and keep their space, so showing them moves nothing else.
        /// </summary>
        internal ProgressBar progressBarUploadHistoryMeasures, progressBarWorking, progressBarFormat;
        /// <summary>
        /// All three share the History measures WrapPanel and have no GroupName, so WPF treats them
        /// as one group: checking one unchecks the other two. Their handlers are on Click, which
        /// fires for user clicks but not when code sets IsChecked.
        /// </summary>
        internal RadioButton optionEnquiryHistoryMeasuresByTimestamp, optionEnquiryHistoryMeasuresAll, optionEnquiryHistoryMeasures20min;
        /// <summary>
        /// A WPF element that hosts a Windows Forms DateTimePicker as its Child. The picker is not
        /// kept in a field, so other code reaches it through the Child property with a cast to
        /// Forms.DateTimePicker.
        /// </summary>
        internal Forms.Integration.WindowsFormsHost windowpickerEnquiryHistoryMeasuresByTimestamp;
        /// <summary>
        /// These check boxes use Click rather than Checked and Unchecked, so their handlers run on
        /// user interaction only. Setting IsChecked from code runs none of them.
        /// </summary>
        internal CheckBox checkBoxDigitalInputDownload, checkBoxSetup, checkBoxEventsDelete, checkBoxDigitalInputDelete, checkBoxEventsDownload;

        // Status bar
        internal StatusBarItem statusbarItemConnectionStatus, statusbarItemServerIpAddress, statusbarItem1, statusbarItemRtcLockSection, statusbarItemRtcLockValue,
            statusbarItem2, statusbarItemRtcSection, statusbarItemRtcValue, statusbarItem8, statusbarItemCycles, statusbarItemCyclesCounter;

        /// <summary>
        /// Subscribes the window's Loaded, Closing and KeyDown handlers, then builds the tree. The
        /// toolbar is docked top and the status bar bottom before tabControl1 is added last,
        /// because DockPanel fills its last child and any child added after the tab control would
        /// take that space. The eleven status bar items appear left to right in the order AddItem
        /// adds them. The builder calls run in tab order, so each call fixes its tabs' indexes, and
        /// BuildVoltageEventsPage adds two outer tabs: Voltage events and RVC.
        /// </summary>
        private void InitializeComponent()
        {
            Loaded += Window_Loaded;
            Closing += Window_Closing;
            KeyDown += Window_KeyDown;

            DockPanel root = new DockPanel();
            Content = root;

            StackPanel toolbar = new StackPanel();
            toolbar.Orientation = Orientation.Horizontal;
            DockPanel.SetDock(toolbar, Dock.Top);
            root.Children.Add(toolbar);

            btnConnect = AddTo(toolbar, new Button());
            btnConnect.Click += btnConnect_Click;
            imgBtnConnect = new Image();
            btnConnect.Content = imgBtnConnect;

            btnHelp = AddTo(toolbar, new Button());
            btnHelp.ToolTip = "Help";
            btnHelp.Click += btnHelp_Click;
            Image helpImage = new Image();
            helpImage.ImageFailed += Image_ImageFailed;
            btnHelp.Content = helpImage;

            textBoxAddress = AddTo(toolbar, new TextBox());
            textBoxAddress.TextChanged += textBoxAddressChanged;

            StatusBar statusBar = new StatusBar();
            DockPanel.SetDock(statusBar, Dock.Bottom);
            root.Children.Add(statusBar);
            statusbarItemConnectionStatus = AddItem(statusBar, new StatusBarItem());
            statusbarItemServerIpAddress = AddItem(statusBar, new StatusBarItem());
            statusbarItem1 = AddItem(statusBar, new StatusBarItem());
            statusbarItemRtcLockSection = AddItem(statusBar, new StatusBarItem());
            statusbarItemRtcLockValue = AddItem(statusBar, new StatusBarItem());
            statusbarItem2 = AddItem(statusBar, new StatusBarItem());
            statusbarItemRtcSection = AddItem(statusBar, new StatusBarItem());
            statusbarItemRtcValue = AddItem(statusBar, new StatusBarItem());
            statusbarItem8 = AddItem(statusBar, new StatusBarItem());
            statusbarItemCycles = AddItem(statusBar, new StatusBarItem());
            statusbarItemCyclesCounter = AddItem(statusBar, new StatusBarItem());

            tabControl1 = AddTo(root, new TabControl());
            tabControl1.SelectionChanged += tabControl1_SelectionChanged;

            BuildVoltagesAndFrequencyPage();
            BuildUnderDeviationPage();
            BuildOverDeviationPage();
            BuildMainsSignalingPage();
            BuildUnbalancePage();
            BuildFlickerPage();
            BuildHarmonicsPage();
            BuildVoltageEventsPage();
            BuildSettingsPage();
            BuildDataPage();
        }

        /// <summary>
        /// Fills tab 0 with 71 controls. Each of the four three-phase groups has 15: a timestamp
        /// label and box, then for each phase a value label, value box, update-rate label and unit
        /// label, with the group's flag inserted after the V1N unit label. A 7-control frequency
        /// group and two caption-and-box pairs for block numbers follow, giving 4 × 15 + 7 + 4 =
        /// 71.
        /// </summary>
        private void BuildVoltagesAndFrequencyPage()
        {
            tabVoltagesAndFrequency = new TabItem();
            tabVoltagesAndFrequency.Header = "Voltages and frequency";
            // NewPage attaches an empty WrapPanel as the tab's content and adds the tab to
            // tabControl1. Everything below goes into that panel, so the order of the AddTo calls
            // is the order in which the controls flow and wrap.
            WrapPanel page = NewPage(tabControl1, tabVoltagesAndFrequency);

            // AddTo returns the control it adds, so each field holds the same instance that is on
            // screen. Setting a field's properties later changes the displayed control directly.
            VoltageFrequency_labelTimestamp_1012c = AddTo(page, new Label());
            VoltageFrequency_textboxTimestamp_1012c = AddTo(page, new TextBox());
            VoltageFrequency_labelValueV1N_1012c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV1N_1012c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV1N_1012c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV1N_1012c = AddTo(page, new Label());
            // The flag comes after the V1N unit label, so on screen it stays between the V1N and
            // V2N entries instead of at the end of the group.
            VoltageFrequency_checkboxFlagVoltage_1012c = AddTo(page, new CheckBox());
            // The handlers are attached right after the box is added. No IsChecked value is set
            // here, so the box starts unchecked and neither handler runs while the page is built.
            VoltageFrequency_checkboxFlagVoltage_1012c.Checked += VoltageFrequency_checkboxFlagVoltage_1012c_Checked;
            VoltageFrequency_checkboxFlagVoltage_1012c.Unchecked += VoltageFrequency_checkboxFlagVoltage_1012c_Unchecked;
            VoltageFrequency_labelValueV2N_1012c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV2N_1012c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV2N_1012c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV2N_1012c = AddTo(page, new Label());
            VoltageFrequency_labelValueV3N_1012c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV3N_1012c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV3N_1012c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV3N_1012c = AddTo(page, new Label());

            // Second group, with the same 15-control shape as the first. Only the suffix and the
            // two handlers differ.
            VoltageFrequency_labelTimestamp_150180c = AddTo(page, new Label());
            VoltageFrequency_textboxTimestamp_150180c = AddTo(page, new TextBox());
            VoltageFrequency_labelValueV1N_150180c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV1N_150180c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV1N_150180c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV1N_150180c = AddTo(page, new Label());
            VoltageFrequency_checkboxFlagVoltage_150180c = AddTo(page, new CheckBox());
            VoltageFrequency_checkboxFlagVoltage_150180c.Checked += VoltageFrequency_checkboxFlagVoltage_150180c_Checked;
            VoltageFrequency_checkboxFlagVoltage_150180c.Unchecked += VoltageFrequency_checkboxFlagVoltage_150180c_Unchecked;
            VoltageFrequency_labelValueV2N_150180c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV2N_150180c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV2N_150180c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV2N_150180c = AddTo(page, new Label());
            VoltageFrequency_labelValueV3N_150180c = AddTo(page, new Label());
            VoltageFrequency_textboxValueV3N_150180c = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV3N_150180c = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV3N_150180c = AddTo(page, new Label());

            VoltageFrequency_labelTimestamp_10min = AddTo(page, new Label());
            VoltageFrequency_textboxTimestamp_10min = AddTo(page, new TextBox());
            VoltageFrequency_labelValueV1N_10min = AddTo(page, new Label());
            VoltageFrequency_textboxValueV1N_10min = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV1N_10min = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV1N_10min = AddTo(page, new Label());
            VoltageFrequency_checkboxFlagVoltage_10min = AddTo(page, new CheckBox());
            VoltageFrequency_checkboxFlagVoltage_10min.Checked += VoltageFrequency_checkboxFlagVoltage_10min_Checked;
            VoltageFrequency_checkboxFlagVoltage_10min.Unchecked += VoltageFrequency_checkboxFlagVoltage_10min_Unchecked;
            VoltageFrequency_labelValueV2N_10min = AddTo(page, new Label());
            VoltageFrequency_textboxValueV2N_10min = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV2N_10min = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV2N_10min = AddTo(page, new Label());
            VoltageFrequency_labelValueV3N_10min = AddTo(page, new Label());
            VoltageFrequency_textboxValueV3N_10min = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV3N_10min = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV3N_10min = AddTo(page, new Label());

            VoltageFrequency_labelTimestamp_2h = AddTo(page, new Label());
            VoltageFrequency_textboxTimestamp_2h = AddTo(page, new TextBox());
            VoltageFrequency_labelValueV1N_2h = AddTo(page, new Label());
            VoltageFrequency_textboxValueV1N_2h = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV1N_2h = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV1N_2h = AddTo(page, new Label());
            VoltageFrequency_checkboxFlagVoltage_2h = AddTo(page, new CheckBox());
            VoltageFrequency_checkboxFlagVoltage_2h.Checked += VoltageFrequency_checkboxFlagVoltage_2h_Checked;
            VoltageFrequency_checkboxFlagVoltage_2h.Unchecked += VoltageFrequency_checkboxFlagVoltage_2h_Unchecked;
            VoltageFrequency_labelValueV2N_2h = AddTo(page, new Label());
            VoltageFrequency_textboxValueV2N_2h = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV2N_2h = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV2N_2h = AddTo(page, new Label());
            VoltageFrequency_labelValueV3N_2h = AddTo(page, new Label());
            VoltageFrequency_textboxValueV3N_2h = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateV3N_2h = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitV3N_2h = AddTo(page, new Label());

            // The frequency group has a single channel, so its flag simply closes the group after
            // the unit label; there are no later phases to separate.
            VoltageFrequency_labelTimestamp_10s = AddTo(page, new Label());
            VoltageFrequency_textboxTimestamp_10s = AddTo(page, new TextBox());
            VoltageFrequency_labelValueFrequency_10s = AddTo(page, new Label());
            VoltageFrequency_textboxValueFrequency_10s = AddTo(page, new TextBox());
            VoltageFrequency_labelUpdateRateFrequency_10s = AddTo(page, new Label());
            VoltageFrequency_labelMeasureUnitFrequency_10s = AddTo(page, new Label());
            VoltageFrequency_checkboxFlagFrequency_10s = AddTo(page, new CheckBox());
            VoltageFrequency_checkboxFlagFrequency_10s.Checked += VoltageFrequency_checkboxFlagFrequency_10s_Checked;
            VoltageFrequency_checkboxFlagFrequency_10s.Unchecked += VoltageFrequency_checkboxFlagFrequency_10s_Unchecked;

            // Each block-number box follows its caption label. These four are the last children of
            // the page.
            label1 = AddTo(page, new Label());
            txtBoxV1012cBlockNumber = AddTo(page, new TextBox());
            label2 = AddTo(page, new Label());
            txtBoxV150180cBlockNumber = AddTo(page, new TextBox());
        }

        /// <summary>
        /// Fills tab 1 with 96 controls. In the 1012c row each of six channels gets four controls
        /// (a leading label, a named label, the box, a trailing label) and the row ends with its
        /// timestamp and flag, 26 in all. The 150180c and 2h rows use 18 each and the 10min row 24.
        /// The remaining timestamps, flags, block-number boxes, label3 and label4 add 10, so 26 +
        /// 18 + 24 + 18 + 10 = 96.
        /// </summary>
        private void BuildUnderDeviationPage()
        {
            tabUnderDeviation = new TabItem();
            tabUnderDeviation.Header = "Under deviation";
            WrapPanel page = NewPage(tabControl1, tabUnderDeviation);

            // In the 1012c row the first leading label is named Under_labelV1NUnderDev. The later
            // channels lead with Under_label4, Under_label7, Under_label10, Under_label13 and
            // Under_label16.
            Under_labelV1NUnderDev = AddTo(page, new Label());
            Under_labelV1NUnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV1NUnderDev1012c = AddTo(page, new TextBox());
            Under_label3 = AddTo(page, new Label());
            Under_label4 = AddTo(page, new Label());
            Under_labelV2NUnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV2NUnderDev1012c = AddTo(page, new TextBox());
            Under_label6 = AddTo(page, new Label());
            Under_label7 = AddTo(page, new Label());
            Under_labelV3NUnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV3NUnderDev1012c = AddTo(page, new TextBox());
            Under_label9 = AddTo(page, new Label());
            Under_label10 = AddTo(page, new Label());
            Under_labelV12UnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV12UnderDev1012c = AddTo(page, new TextBox());
            Under_label12 = AddTo(page, new Label());
            Under_label13 = AddTo(page, new Label());
            Under_labelV23UnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV23UnderDev1012c = AddTo(page, new TextBox());
            Under_label15 = AddTo(page, new Label());
            Under_label16 = AddTo(page, new Label());
            Under_labelV31UnderDev1012c = AddTo(page, new Label());
            Under_txtBoxV31UnderDev1012c = AddTo(page, new TextBox());
            Under_label18 = AddTo(page, new Label());
            // The 1012c timestamp and flag follow the V31 channel directly, so this row is the
            // only one that carries its timestamp and flag inline.
            Under1012c_txtBoxTimestamp = AddTo(page, new TextBox());
            Under1012c_chbFlag = AddTo(page, new CheckBox());

            // The 150180c row has no named labels. Each box sits between two numbered labels, from
            // label47 and label48 around V1N to label62 and label63 around V31.
            label47 = AddTo(page, new Label());
            Under_txtBoxV1NUnderDev150180c = AddTo(page, new TextBox());
            label48 = AddTo(page, new Label());
            label50 = AddTo(page, new Label());
            Under_txtBoxV2NUnderDev150180c = AddTo(page, new TextBox());
            label51 = AddTo(page, new Label());
            label53 = AddTo(page, new Label());
            Under_txtBoxV3NUnderDev150180c = AddTo(page, new TextBox());
            label54 = AddTo(page, new Label());
            label56 = AddTo(page, new Label());
            Under_txtBoxV12UnderDev150180c = AddTo(page, new TextBox());
            label57 = AddTo(page, new Label());
            label59 = AddTo(page, new Label());
            Under_txtBoxV23UnderDev150180c = AddTo(page, new TextBox());
            label60 = AddTo(page, new Label());
            label62 = AddTo(page, new Label());
            Under_txtBoxV31UnderDev150180c = AddTo(page, new TextBox());
            label63 = AddTo(page, new Label());

            // The 10min row places three labels between consecutive boxes instead of two; for
            // example, label72, label73 and label74 sit between the V1N and V2N boxes. The row
            // opens with label70 and label71.
            label70 = AddTo(page, new Label());
            label71 = AddTo(page, new Label());
            Under_txtBoxV1NUnderDev10min = AddTo(page, new TextBox());
            label72 = AddTo(page, new Label());
            label73 = AddTo(page, new Label());
            label74 = AddTo(page, new Label());
            Under_txtBoxV2NUnderDev10min = AddTo(page, new TextBox());
            label75 = AddTo(page, new Label());
            label76 = AddTo(page, new Label());
            label77 = AddTo(page, new Label());
            Under_txtBoxV3NUnderDev10min = AddTo(page, new TextBox());
            label78 = AddTo(page, new Label());
            label79 = AddTo(page, new Label());
            label80 = AddTo(page, new Label());
            Under_txtBoxV12UnderDev10min = AddTo(page, new TextBox());
            label81 = AddTo(page, new Label());
            label82 = AddTo(page, new Label());
            label83 = AddTo(page, new Label());
            Under_txtBoxV23UnderDev10min = AddTo(page, new TextBox());
            label84 = AddTo(page, new Label());
            label85 = AddTo(page, new Label());
            label86 = AddTo(page, new Label());
            Under_txtBoxV31UnderDev10min = AddTo(page, new TextBox());
            label87 = AddTo(page, new Label());

            // The 2h row follows the 150180c pattern, with two labels around each box: label95 and
            // label96 around V1N, through label110 and label111 around V31.
            label95 = AddTo(page, new Label());
            Under_txtBoxV1NUnderDev2h = AddTo(page, new TextBox());
            label96 = AddTo(page, new Label());
            label98 = AddTo(page, new Label());
            Under_txtBoxV2NUnderDev2h = AddTo(page, new TextBox());
            label99 = AddTo(page, new Label());
            label101 = AddTo(page, new Label());
            Under_txtBoxV3NUnderDev2h = AddTo(page, new TextBox());
            label102 = AddTo(page, new Label());
            label104 = AddTo(page, new Label());
            Under_txtBoxV12UnderDev2h = AddTo(page, new TextBox());
            label105 = AddTo(page, new Label());
            label107 = AddTo(page, new Label());
            Under_txtBoxV23UnderDev2h = AddTo(page, new TextBox());
            label108 = AddTo(page, new Label());
            label110 = AddTo(page, new Label());
            Under_txtBoxV31UnderDev2h = AddTo(page, new TextBox());
            label111 = AddTo(page, new Label());

            // The timestamps and flags for 150180c, 10min and 2h are added here as one block after
            // all rows, not beside their rows as for 1012c. Moving any of them on screen means
            // moving its AddTo call.
            Under150180c_txtBoxTimestamp = AddTo(page, new TextBox());
            Under150180c_chbFlag = AddTo(page, new CheckBox());
            Under10min_txtBoxTimestamp = AddTo(page, new TextBox());
            Under10min_chbFlag = AddTo(page, new CheckBox());
            Under2h_txtBoxTimestamp = AddTo(page, new TextBox());
            Under2h_chbFlag = AddTo(page, new CheckBox());
            // The two block-number boxes come before label3 and label4, which are the last two
            // children of the page.
            txtBoxUnderDeviation1012cBlockNumber = AddTo(page, new TextBox());
            txtBoxUnderDeviation150180cBlockNumber = AddTo(page, new TextBox());
            label3 = AddTo(page, new Label());
            label4 = AddTo(page, new Label());
        }

        /// <summary>
        /// Fills tab 2 with the same 96-control sequence as BuildUnderDeviationPage. It uses Over
        /// names in place of Under names and labelOver47 through labelOver111 in place of label47
        /// through label111. label46 and label49 close the page where label3 and label4 close the
        /// Under page, so changing one builder's order changes only that page.
        /// </summary>
        private void BuildOverDeviationPage()
        {
            tabOverDeviation = new TabItem();
            tabOverDeviation.Header = "Over deviation";
            WrapPanel page = NewPage(tabControl1, tabOverDeviation);

            Over_labelV1NOverDev = AddTo(page, new Label());
            Over_labelV1NOverDev1012c = AddTo(page, new Label());
            Over_txtBoxV1NOverDev1012c = AddTo(page, new TextBox());
            Over_label3 = AddTo(page, new Label());
            Over_label4 = AddTo(page, new Label());
            Over_labelV2NOverDev1012c = AddTo(page, new Label());
            Over_txtBoxV2NOverDev1012c = AddTo(page, new TextBox());
            Over_label6 = AddTo(page, new Label());
            Over_label7 = AddTo(page, new Label());
            Over_labelV3NOverDev1012c = AddTo(page, new Label());
            Over_txtBoxV3NOverDev1012c = AddTo(page, new TextBox());
            Over_label9 = AddTo(page, new Label());
            Over_label10 = AddTo(page, new Label());
            Over_labelV12OverDev1012c = AddTo(page, new Label());
            Over_txtBoxV12OverDev1012c = AddTo(page, new TextBox());
            Over_label12 = AddTo(page, new Label());
            Over_label13 = AddTo(page, new Label());
            Over_labelV23OverDev1012c = AddTo(page, new Label());
            Over_txtBoxV23OverDev1012c = AddTo(page, new TextBox());
            Over_label15 = AddTo(page, new Label());
            Over_label16 = AddTo(page, new Label());
            Over_labelV31OverDev1012c = AddTo(page, new Label());
            Over_txtBoxV31OverDev1012c = AddTo(page, new TextBox());
            Over_label18 = AddTo(page, new Label());
            Over1012c_txtBoxTimestamp = AddTo(page, new TextBox());
            Over1012c_chbFlag = AddTo(page, new CheckBox());

            labelOver47 = AddTo(page, new Label());
            Over_txtBoxV1NOverDev150180c = AddTo(page, new TextBox());
            labelOver48 = AddTo(page, new Label());
            labelOver50 = AddTo(page, new Label());
            Over_txtBoxV2NOverDev150180c = AddTo(page, new TextBox());
            labelOver51 = AddTo(page, new Label());
            labelOver53 = AddTo(page, new Label());
            Over_txtBoxV3NOverDev150180c = AddTo(page, new TextBox());
            labelOver54 = AddTo(page, new Label());
            labelOver56 = AddTo(page, new Label());
            Over_txtBoxV12OverDev150180c = AddTo(page, new TextBox());
            labelOver57 = AddTo(page, new Label());
            labelOver59 = AddTo(page, new Label());
            Over_txtBoxV23OverDev150180c = AddTo(page, new TextBox());
            labelOver60 = AddTo(page, new Label());
            labelOver62 = AddTo(page, new Label());
            Over_txtBoxV31OverDev150180c = AddTo(page, new TextBox());
            labelOver63 = AddTo(page, new Label());

            labelOver70 = AddTo(page, new Label());
            labelOver71 = AddTo(page, new Label());
            Over_txtBoxV1NOverDev10min = AddTo(page, new TextBox());
            labelOver72 = AddTo(page, new Label());
            labelOver73 = AddTo(page, new Label());
            labelOver74 = AddTo(page, new Label());
            Over_txtBoxV2NOverDev10min = AddTo(page, new TextBox());
            labelOver75 = AddTo(page, new Label());
            labelOver76 = AddTo(page, new Label());
            labelOver77 = AddTo(page, new Label());
            Over_txtBoxV3NOverDev10min = AddTo(page, new TextBox());
            labelOver78 = AddTo(page, new Label());
            labelOver79 = AddTo(page, new Label());
            labelOver80 = AddTo(page, new Label());
            Over_txtBoxV12OverDev10min = AddTo(page, new TextBox());
            labelOver81 = AddTo(page, new Label());
            labelOver82 = AddTo(page, new Label());
            labelOver83 = AddTo(page, new Label());
            Over_txtBoxV23OverDev10min = AddTo(page, new TextBox());
            labelOver84 = AddTo(page, new Label());
            labelOver85 = AddTo(page, new Label());
            labelOver86 = AddTo(page, new Label());
            Over_txtBoxV31OverDev10min = AddTo(page, new TextBox());
            labelOver87 = AddTo(page, new Label());

            labelOver95 = AddTo(page, new Label());
            Over_txtBoxV1NOverDev2h = AddTo(page, new TextBox());
            labelOver96 = AddTo(page, new Label());
            labelOver98 = AddTo(page, new Label());
            Over_txtBoxV2NOverDev2h = AddTo(page, new TextBox());
            labelOver99 = AddTo(page, new Label());
            labelOver101 = AddTo(page, new Label());
            Over_txtBoxV3NOverDev2h = AddTo(page, new TextBox());
            labelOver102 = AddTo(page, new Label());
            labelOver104 = AddTo(page, new Label());
            Over_txtBoxV12OverDev2h = AddTo(page, new TextBox());
            labelOver105 = AddTo(page, new Label());
            labelOver107 = AddTo(page, new Label());
            Over_txtBoxV23OverDev2h = AddTo(page, new TextBox());
            labelOver108 = AddTo(page, new Label());
            labelOver110 = AddTo(page, new Label());
            Over_txtBoxV31OverDev2h = AddTo(page, new TextBox());
            labelOver111 = AddTo(page, new Label());

            Over150180c_txtBoxTimestamp = AddTo(page, new TextBox());
            Over150180c_chbFlag = AddTo(page, new CheckBox());
            Over10min_txtBoxTimestamp = AddTo(page, new TextBox());
            Over10min_chbFlag = AddTo(page, new CheckBox());
            Over2h_txtBoxTimestamp = AddTo(page, new TextBox());
            Over2h_chbFlag = AddTo(page, new CheckBox());
            txtBoxOverDeviation1012cBlockNumber = AddTo(page, new TextBox());
            txtBoxOverDeviation150180cBlockNumber = AddTo(page, new TextBox());
            label46 = AddTo(page, new Label());
            label49 = AddTo(page, new Label());
        }

        /// <summary>
        /// Fills tab 3. The page itself gets 22 children: 19 before the group (first-signal boxes
        /// with their captions, three timestamp boxes, three flags and label140), then the group,
        /// then the block-number box and label5. The group's own WrapPanel holds 43 controls.
        /// </summary>
        private void BuildMainsSignalingPage()
        {
            tabMainsSignaling = new TabItem();
            tabMainsSignaling.Header = "Mains signaling";
            WrapPanel page = NewPage(tabControl1, tabMainsSignaling);

            label6 = AddTo(page, new Label());
            label8 = AddTo(page, new Label());
            MainsSignaling_txtBoxV1NMS11012c = AddTo(page, new TextBox());
            label9 = AddTo(page, new Label());
            label20 = AddTo(page, new Label());
            MainsSignaling_txtBoxV2NMS11012c = AddTo(page, new TextBox());
            label14 = AddTo(page, new Label());
            label15 = AddTo(page, new Label());
            MainsSignaling_txtBoxV3NMS11012c = AddTo(page, new TextBox());
            label11 = AddTo(page, new Label());
            label12 = AddTo(page, new Label());
            // The V1N timestamp box follows label12. The V2N and V3N timestamp boxes are added
            // back to back after label17, so those two sit together on screen.
            MainsSignaling_txtBoxV1N1012cTimestamp = AddTo(page, new TextBox());
            label17 = AddTo(page, new Label());
            MainsSignaling_txtBoxV2N1012cTimestamp = AddTo(page, new TextBox());
            MainsSignaling_txtBoxV3N1012cTimestamp = AddTo(page, new TextBox());
            // The three per-phase flags come after all three timestamps. Each has its own handler
            // pair, so checking one runs only its own phase's handler.
            MainsSignaling_chbV1NMS11012cFlag = AddTo(page, new CheckBox());
            MainsSignaling_chbV1NMS11012cFlag.Checked += MainsSignaling_chbV1NMS11012cFlag_Checked;
            MainsSignaling_chbV1NMS11012cFlag.Unchecked += MainsSignaling_chbV1NMS11012cFlag_Unchecked;
            MainsSignaling_chbV2NMS11012cFlag = AddTo(page, new CheckBox());
            MainsSignaling_chbV2NMS11012cFlag.Checked += MainsSignaling_chbV2NMS11012cFlag_Checked;
            MainsSignaling_chbV2NMS11012cFlag.Unchecked += MainsSignaling_chbV2NMS11012cFlag_Unchecked;
            MainsSignaling_chbV3NMS11012cFlag = AddTo(page, new CheckBox());
            MainsSignaling_chbV3NMS11012cFlag.Checked += MainsSignaling_chbV3NMS11012cFlag_Checked;
            MainsSignaling_chbV3NMS11012cFlag.Unchecked += MainsSignaling_chbV3NMS11012cFlag_Unchecked;
            label140 = AddTo(page, new Label());

            gbMainsSignaling150180c = new GroupBox();
            gbMainsSignaling150180c.Header = "150/180 cycles";
            // Hidden from the start, so it is not drawn and takes no mouse or keyboard input.
            // WrapPanel still gives it its full size, so the page layout already includes it.
            gbMainsSignaling150180c.Visibility = Visibility.Hidden;
            // NewGroup returns the group's inner WrapPanel, so the AddTo calls that follow fill
            // the group rather than the page.
            WrapPanel group = NewGroup(page, gbMainsSignaling150180c);
            // First come the five V1N signals with four controls each (two captions, the box, a
            // V1N label). V2N and V3N then add a box and a label per signal, and the group ends
            // with the shared timestamp box, label45 and the flag: 20 + 10 + 10 + 3 = 43 children.
            lblMainsSignaling1 = AddTo(group, new Label());
            lblMainsSignaling1_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV1NMS1150180c = AddTo(group, new TextBox());
            lblMainsSignaling1_V1N_150180c = AddTo(group, new Label());
            lblMainsSignaling2 = AddTo(group, new Label());
            lblMainsSignaling2_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV1NMS2150180c = AddTo(group, new TextBox());
            lblMainsSignaling2_V1N_150180c = AddTo(group, new Label());
            lblMainsSignaling3 = AddTo(group, new Label());
            lblMainsSignaling3_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV1NMS3150180c = AddTo(group, new TextBox());
            lblMainsSignaling3_V1N_150180c = AddTo(group, new Label());
            lblMainsSignaling4 = AddTo(group, new Label());
            lblMainsSignaling4_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV1NMS4150180c = AddTo(group, new TextBox());
            lblMainsSignaling4_V1N_150180c = AddTo(group, new Label());
            lblMainsSignaling5 = AddTo(group, new Label());
            lblMainsSignaling5_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV1NMS5150180c = AddTo(group, new TextBox());
            lblMainsSignaling5_V1N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV2NMS1150180c = AddTo(group, new TextBox());
            lblMainsSignaling1_V2N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV2NMS2150180c = AddTo(group, new TextBox());
            lblMainsSignaling2_V2N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV2NMS3150180c = AddTo(group, new TextBox());
            lblMainsSignaling3_V2N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV2NMS4150180c = AddTo(group, new TextBox());
            lblMainsSignaling4_V2N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV2NMS5150180c = AddTo(group, new TextBox());
            lblMainsSignaling5_V2N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV3NMS1150180c = AddTo(group, new TextBox());
            lblMainsSignaling1_V3N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV3NMS2150180c = AddTo(group, new TextBox());
            lblMainsSignaling2_V3N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV3NMS3150180c = AddTo(group, new TextBox());
            lblMainsSignaling3_V3N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV3NMS4150180c = AddTo(group, new TextBox());
            lblMainsSignaling4_V3N_150180c = AddTo(group, new Label());
            MainsSignaling_txtBoxV3NMS5150180c = AddTo(group, new TextBox());
            lblMainsSignaling5_V3N_150180c = AddTo(group, new Label());
            // The timestamp and flag are inside the group, so they hide and show with it, unlike
            // the three timestamps and flags of the first-signal entries on the page.
            MainsSignaling_txtBox150180cTimestamp = AddTo(group, new TextBox());
            label45 = AddTo(group, new Label());
            MainsSignaling_chb150180cFlag = AddTo(group, new CheckBox());
            MainsSignaling_chb150180cFlag.Checked += MainsSignaling_chb150180cFlag_Checked;
            MainsSignaling_chb150180cFlag.Unchecked += MainsSignaling_chb150180cFlag_Unchecked;

            // Added to the page, not the group, so the block-number box stays visible while the
            // group is hidden. On screen it follows the space the group reserves.
            txtBoxMainsSignalingBlockNumber = AddTo(page, new TextBox());
            label5 = AddTo(page, new Label());
        }

        /// <summary>
        /// Fills tab 4 with 48 controls. Each of four aggregations has 11: a timestamp label and
        /// box; a U2 label, box, update-rate label and unit label; the flag; then the same four for
        /// U0. Two caption-and-box pairs for block numbers follow, giving 4 × 11 + 4 = 48.
        /// </summary>
        private void BuildUnbalancePage()
        {
            tabUnbalance = new TabItem();
            tabUnbalance.Header = "Unbalance";
            WrapPanel page = NewPage(tabControl1, tabUnbalance);

            Unbalance_labelTimestamp_1012c = AddTo(page, new Label());
            Unbalance_textboxTimestamp_1012c = AddTo(page, new TextBox());
            Unbalance_labelValueU2_1012c = AddTo(page, new Label());
            Unbalance_textboxValueU2_1012c = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU2_1012c = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU2_1012c = AddTo(page, new Label());
            // The flag separates U2 from U0, the same position the voltage page gives it between
            // V1N and V2N.
            Unbalance_checkboxFlag_1012c = AddTo(page, new CheckBox());
            Unbalance_checkboxFlag_1012c.Checked += Unbalance_checkboxFlag_1012c_Checked;
            Unbalance_checkboxFlag_1012c.Unchecked += Unbalance_checkboxFlag_1012c_Unchecked;
            Unbalance_labelValueU0_1012c = AddTo(page, new Label());
            Unbalance_textboxValueU0_1012c = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU0_1012c = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU0_1012c = AddTo(page, new Label());

            Unbalance_labelTimestamp_150180c = AddTo(page, new Label());
            Unbalance_textboxTimestamp_150180c = AddTo(page, new TextBox());
            Unbalance_labelValueU2_150180c = AddTo(page, new Label());
            Unbalance_textboxValueU2_150180c = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU2_150180c = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU2_150180c = AddTo(page, new Label());
            Unbalance_checkboxFlag_150180c = AddTo(page, new CheckBox());
            Unbalance_checkboxFlag_150180c.Checked += Unbalance_checkboxFlag_150180c_Checked;
            Unbalance_checkboxFlag_150180c.Unchecked += Unbalance_checkboxFlag_150180c_Unchecked;
            Unbalance_labelValueU0_150180c = AddTo(page, new Label());
            Unbalance_textboxValueU0_150180c = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU0_150180c = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU0_150180c = AddTo(page, new Label());

            Unbalance_labelTimestamp_10min = AddTo(page, new Label());
            Unbalance_textboxTimestamp_10min = AddTo(page, new TextBox());
            Unbalance_labelValueU2_10min = AddTo(page, new Label());
            Unbalance_textboxValueU2_10min = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU2_10min = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU2_10min = AddTo(page, new Label());
            Unbalance_checkboxFlag_10min = AddTo(page, new CheckBox());
            Unbalance_checkboxFlag_10min.Checked += Unbalance_checkboxFlag_10min_Checked;
            Unbalance_checkboxFlag_10min.Unchecked += Unbalance_checkboxFlag_10min_Unchecked;
            Unbalance_labelValueU0_10min = AddTo(page, new Label());
            Unbalance_textboxValueU0_10min = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU0_10min = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU0_10min = AddTo(page, new Label());

            Unbalance_labelTimestamp_2h = AddTo(page, new Label());
            Unbalance_textboxTimestamp_2h = AddTo(page, new TextBox());
            Unbalance_labelValueU2_2h = AddTo(page, new Label());
            Unbalance_textboxValueU2_2h = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU2_2h = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU2_2h = AddTo(page, new Label());
            Unbalance_checkboxFlag_2h = AddTo(page, new CheckBox());
            Unbalance_checkboxFlag_2h.Checked += Unbalance_checkboxFlag_2h_Checked;
            Unbalance_checkboxFlag_2h.Unchecked += Unbalance_checkboxFlag_2h_Unchecked;
            Unbalance_labelValueU0_2h = AddTo(page, new Label());
            Unbalance_textboxValueU0_2h = AddTo(page, new TextBox());
            Unbalance_labelUpdateRateU0_2h = AddTo(page, new Label());
            Unbalance_labelMeasureUnitU0_2h = AddTo(page, new Label());

            // label7 and label10 are the captions of the two block-number boxes, each placed just
            // before its box.
            label7 = AddTo(page, new Label());
            txtBoxUnbalance1012cBlockNumber = AddTo(page, new TextBox());
            label10 = AddTo(page, new Label());
            txtBoxUnbalance150180cBlockNumber = AddTo(page, new TextBox());
        }

        /// <summary>
        /// Fills tab 5 with 47 controls. Each of three aggregations has a timestamp label and box,
        /// the flag, and three values of four controls each (value label, box, update-rate label,
        /// unit label), so 3 × (3 + 12) = 45. label13 and the single block-number box make 47.
        /// </summary>
        private void BuildFlickerPage()
        {
            tabFlicker = new TabItem();
            tabFlicker.Header = "Flicker";
            WrapPanel page = NewPage(tabControl1, tabFlicker);

            Flicker_labelTimestamp_1012c = AddTo(page, new Label());
            Flicker_textboxTimestamp_1012c = AddTo(page, new TextBox());
            // The flag comes right after the timestamp box, before any value. On the voltage and
            // unbalance pages it follows the first value instead.
            Flicker_checkboxFlag_1012c = AddTo(page, new CheckBox());
            Flicker_checkboxFlag_1012c.Checked += Flicker_checkboxFlag_1012c_Checked;
            Flicker_checkboxFlag_1012c.Unchecked += Flicker_checkboxFlag_1012c_Unchecked;
            Flicker_labelValueP1inst_1012c = AddTo(page, new Label());
            Flicker_textboxValueP1inst_1012c = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP1inst_1012c = AddTo(page, new Label());
            Flicker_labelMeasureUnitP1inst_1012c = AddTo(page, new Label());
            Flicker_labelValueP2inst_1012c = AddTo(page, new Label());
            Flicker_textboxValueP2inst_1012c = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP2inst_1012c = AddTo(page, new Label());
            Flicker_labelMeasureUnitP2inst_1012c = AddTo(page, new Label());
            Flicker_labelValueP3inst_1012c = AddTo(page, new Label());
            Flicker_textboxValueP3inst_1012c = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP3inst_1012c = AddTo(page, new Label());
            Flicker_labelMeasureUnitP3inst_1012c = AddTo(page, new Label());

            // The 10min group uses st names where the 1012c group uses inst and the 2h group uses
            // it; the control sequence is the same in all three.
            Flicker_labelTimestamp_10min = AddTo(page, new Label());
            Flicker_textboxTimestamp_10min = AddTo(page, new TextBox());
            Flicker_checkboxFlag_10min = AddTo(page, new CheckBox());
            Flicker_checkboxFlag_10min.Checked += Flicker_checkboxFlag_10min_Checked;
            Flicker_checkboxFlag_10min.Unchecked += Flicker_checkboxFlag_10min_Unchecked;
            Flicker_labelValueP1st_10min = AddTo(page, new Label());
            Flicker_textboxValueP1st_10min = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP1st_10min = AddTo(page, new Label());
            Flicker_labelMeasureUnitP1st_10min = AddTo(page, new Label());
            Flicker_labelValueP2st_10min = AddTo(page, new Label());
            Flicker_textboxValueP2st_10min = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP2st_10min = AddTo(page, new Label());
            Flicker_labelMeasureUnitP2st_10min = AddTo(page, new Label());
            Flicker_labelValueP3st_10min = AddTo(page, new Label());
            Flicker_textboxValueP3st_10min = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP3st_10min = AddTo(page, new Label());
            Flicker_labelMeasureUnitP3st_10min = AddTo(page, new Label());

            Flicker_labelTimestamp_2h = AddTo(page, new Label());
            Flicker_textboxTimestamp_2h = AddTo(page, new TextBox());
            Flicker_checkboxFlag_2h = AddTo(page, new CheckBox());
            Flicker_checkboxFlag_2h.Checked += Flicker_checkboxFlag_2h_Checked;
            Flicker_checkboxFlag_2h.Unchecked += Flicker_checkboxFlag_2h_Unchecked;
            Flicker_labelValueP1it_2h = AddTo(page, new Label());
            Flicker_textboxValueP1it_2h = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP1it_2h = AddTo(page, new Label());
            Flicker_labelMeasureUnitP1it_2h = AddTo(page, new Label());
            Flicker_labelValueP2it_2h = AddTo(page, new Label());
            Flicker_textboxValueP2it_2h = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP2it_2h = AddTo(page, new Label());
            Flicker_labelMeasureUnitP2it_2h = AddTo(page, new Label());
            Flicker_labelValueP3it_2h = AddTo(page, new Label());
            Flicker_textboxValueP3it_2h = AddTo(page, new TextBox());
            Flicker_labelUpdateRateP3it_2h = AddTo(page, new Label());
            Flicker_labelMeasureUnitP3it_2h = AddTo(page, new Label());

            // This page has only one block-number caption and box, placed last.
            label13 = AddTo(page, new Label());
            txtBoxFlicker1012cBlockNumber = AddTo(page, new TextBox());
        }

        /// <summary>
        /// Fills tab 6. The outer page gets 12 children: the two selector combos with their labels,
        /// the nested Harmonics_tabControl, the shared timestamp label and box, the flag, and two
        /// hidden block-number pairs. Each of the two nested tabs holds 51 rows of three controls.
        /// </summary>
        private void BuildHarmonicsPage()
        {
            tabHarmonics = new TabItem();
            tabHarmonics.Header = "Harmonics";
            WrapPanel page = NewPage(tabControl1, tabHarmonics);

            Harmonics_labelPhaseLine = AddTo(page, new Label());
            Harmonics_comboBoxPhaseLine = AddTo(page, new ComboBox());
            // Besides its own handler, a combo's SelectionChanged bubbles up through the page into
            // tabControl1 unless the handler sets e.Handled. Each combo is added right after its
            // caption label, so both selectors come before the nested tabs on screen.
            Harmonics_comboBoxPhaseLine.SelectionChanged += Harmonics_comboBoxPhaseLine_SelectionChanged;
            Harmonics_labelAggregation = AddTo(page, new Label());
            Harmonics_comboBoxAggregation = AddTo(page, new ComboBox());
            Harmonics_comboBoxAggregation.SelectionChanged += Harmonics_comboBoxAggregation_SelectionChanged;

            // The nested TabControl is an ordinary child of the page's WrapPanel, so it gets its
            // desired size instead of stretching to fill the page. Its size follows the content of
            // whichever nested tab is selected.
            Harmonics_tabControl = AddTo(page, new TabControl());

            // Index 0 of Harmonics_tabControl. NewPage accepts any ItemsControl, so the same
            // helper that builds the outer tabs builds these.
            Harmonics_tabHarmonics = new TabItem();
            Harmonics_tabHarmonics.Header = "Harmonics";
            WrapPanel harmonics = NewPage(Harmonics_tabControl, Harmonics_tabHarmonics);
            // Rows 01 to 51 follow, each a value label, a text box and a unit label, 153 children
            // in all.
            Harmonics_labelValue01 = AddTo(harmonics, new Label());
            Harmonics_textboxValue01 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue01 = AddTo(harmonics, new Label());
            Harmonics_labelValue02 = AddTo(harmonics, new Label());
            Harmonics_textboxValue02 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue02 = AddTo(harmonics, new Label());
            Harmonics_labelValue03 = AddTo(harmonics, new Label());
            Harmonics_textboxValue03 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue03 = AddTo(harmonics, new Label());
            Harmonics_labelValue04 = AddTo(harmonics, new Label());
            Harmonics_textboxValue04 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue04 = AddTo(harmonics, new Label());
            Harmonics_labelValue05 = AddTo(harmonics, new Label());
            Harmonics_textboxValue05 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue05 = AddTo(harmonics, new Label());
            Harmonics_labelValue06 = AddTo(harmonics, new Label());
            Harmonics_textboxValue06 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue06 = AddTo(harmonics, new Label());
            Harmonics_labelValue07 = AddTo(harmonics, new Label());
            Harmonics_textboxValue07 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue07 = AddTo(harmonics, new Label());
            Harmonics_labelValue08 = AddTo(harmonics, new Label());
            Harmonics_textboxValue08 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue08 = AddTo(harmonics, new Label());
            Harmonics_labelValue09 = AddTo(harmonics, new Label());
            Harmonics_textboxValue09 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue09 = AddTo(harmonics, new Label());
            Harmonics_labelValue10 = AddTo(harmonics, new Label());
            Harmonics_textboxValue10 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue10 = AddTo(harmonics, new Label());
            Harmonics_labelValue11 = AddTo(harmonics, new Label());
            Harmonics_textboxValue11 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue11 = AddTo(harmonics, new Label());
            Harmonics_labelValue12 = AddTo(harmonics, new Label());
            Harmonics_textboxValue12 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue12 = AddTo(harmonics, new Label());
            Harmonics_labelValue13 = AddTo(harmonics, new Label());
            Harmonics_textboxValue13 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue13 = AddTo(harmonics, new Label());
            Harmonics_labelValue14 = AddTo(harmonics, new Label());
            Harmonics_textboxValue14 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue14 = AddTo(harmonics, new Label());
            Harmonics_labelValue15 = AddTo(harmonics, new Label());
            Harmonics_textboxValue15 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue15 = AddTo(harmonics, new Label());
            Harmonics_labelValue16 = AddTo(harmonics, new Label());
            Harmonics_textboxValue16 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue16 = AddTo(harmonics, new Label());
            Harmonics_labelValue17 = AddTo(harmonics, new Label());
            Harmonics_textboxValue17 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue17 = AddTo(harmonics, new Label());
            Harmonics_labelValue18 = AddTo(harmonics, new Label());
            Harmonics_textboxValue18 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue18 = AddTo(harmonics, new Label());
            Harmonics_labelValue19 = AddTo(harmonics, new Label());
            Harmonics_textboxValue19 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue19 = AddTo(harmonics, new Label());
            Harmonics_labelValue20 = AddTo(harmonics, new Label());
            Harmonics_textboxValue20 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue20 = AddTo(harmonics, new Label());
            Harmonics_labelValue21 = AddTo(harmonics, new Label());
            Harmonics_textboxValue21 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue21 = AddTo(harmonics, new Label());
            Harmonics_labelValue22 = AddTo(harmonics, new Label());
            Harmonics_textboxValue22 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue22 = AddTo(harmonics, new Label());
            Harmonics_labelValue23 = AddTo(harmonics, new Label());
            Harmonics_textboxValue23 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue23 = AddTo(harmonics, new Label());
            Harmonics_labelValue24 = AddTo(harmonics, new Label());
            Harmonics_textboxValue24 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue24 = AddTo(harmonics, new Label());
            Harmonics_labelValue25 = AddTo(harmonics, new Label());
            Harmonics_textboxValue25 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue25 = AddTo(harmonics, new Label());
            Harmonics_labelValue26 = AddTo(harmonics, new Label());
            Harmonics_textboxValue26 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue26 = AddTo(harmonics, new Label());
            Harmonics_labelValue27 = AddTo(harmonics, new Label());
            Harmonics_textboxValue27 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue27 = AddTo(harmonics, new Label());
            Harmonics_labelValue28 = AddTo(harmonics, new Label());
            Harmonics_textboxValue28 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue28 = AddTo(harmonics, new Label());
            Harmonics_labelValue29 = AddTo(harmonics, new Label());
            Harmonics_textboxValue29 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue29 = AddTo(harmonics, new Label());
            Harmonics_labelValue30 = AddTo(harmonics, new Label());
            Harmonics_textboxValue30 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue30 = AddTo(harmonics, new Label());
            Harmonics_labelValue31 = AddTo(harmonics, new Label());
            Harmonics_textboxValue31 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue31 = AddTo(harmonics, new Label());
            Harmonics_labelValue32 = AddTo(harmonics, new Label());
            Harmonics_textboxValue32 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue32 = AddTo(harmonics, new Label());
            Harmonics_labelValue33 = AddTo(harmonics, new Label());
            Harmonics_textboxValue33 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue33 = AddTo(harmonics, new Label());
            Harmonics_labelValue34 = AddTo(harmonics, new Label());
            Harmonics_textboxValue34 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue34 = AddTo(harmonics, new Label());
            Harmonics_labelValue35 = AddTo(harmonics, new Label());
            Harmonics_textboxValue35 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue35 = AddTo(harmonics, new Label());
            Harmonics_labelValue36 = AddTo(harmonics, new Label());
            Harmonics_textboxValue36 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue36 = AddTo(harmonics, new Label());
            Harmonics_labelValue37 = AddTo(harmonics, new Label());
            Harmonics_textboxValue37 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue37 = AddTo(harmonics, new Label());
            Harmonics_labelValue38 = AddTo(harmonics, new Label());
            Harmonics_textboxValue38 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue38 = AddTo(harmonics, new Label());
            Harmonics_labelValue39 = AddTo(harmonics, new Label());
            Harmonics_textboxValue39 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue39 = AddTo(harmonics, new Label());
            Harmonics_labelValue40 = AddTo(harmonics, new Label());
            Harmonics_textboxValue40 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue40 = AddTo(harmonics, new Label());
            Harmonics_labelValue41 = AddTo(harmonics, new Label());
            Harmonics_textboxValue41 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue41 = AddTo(harmonics, new Label());
            Harmonics_labelValue42 = AddTo(harmonics, new Label());
            Harmonics_textboxValue42 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue42 = AddTo(harmonics, new Label());
            Harmonics_labelValue43 = AddTo(harmonics, new Label());
            Harmonics_textboxValue43 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue43 = AddTo(harmonics, new Label());
            Harmonics_labelValue44 = AddTo(harmonics, new Label());
            Harmonics_textboxValue44 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue44 = AddTo(harmonics, new Label());
            Harmonics_labelValue45 = AddTo(harmonics, new Label());
            Harmonics_textboxValue45 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue45 = AddTo(harmonics, new Label());
            Harmonics_labelValue46 = AddTo(harmonics, new Label());
            Harmonics_textboxValue46 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue46 = AddTo(harmonics, new Label());
            Harmonics_labelValue47 = AddTo(harmonics, new Label());
            Harmonics_textboxValue47 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue47 = AddTo(harmonics, new Label());
            Harmonics_labelValue48 = AddTo(harmonics, new Label());
            Harmonics_textboxValue48 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue48 = AddTo(harmonics, new Label());
            Harmonics_labelValue49 = AddTo(harmonics, new Label());
            Harmonics_textboxValue49 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue49 = AddTo(harmonics, new Label());
            Harmonics_labelValue50 = AddTo(harmonics, new Label());
            Harmonics_textboxValue50 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue50 = AddTo(harmonics, new Label());
            Harmonics_labelValue51 = AddTo(harmonics, new Label());
            Harmonics_textboxValue51 = AddTo(harmonics, new TextBox());
            Harmonics_labelMeasureUnitValue51 = AddTo(harmonics, new Label());

            // Index 1 of the nested control, built with the same 51-row sequence as the Harmonics
            // tab.
            Harmonics_tabInterharmonics = new TabItem();
            Harmonics_tabInterharmonics.Header = "Interharmonics";
            WrapPanel interharmonics = NewPage(Harmonics_tabControl, Harmonics_tabInterharmonics);
            Interharmonics_labelValue01 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue01 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue01 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue02 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue02 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue02 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue03 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue03 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue03 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue04 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue04 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue04 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue05 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue05 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue05 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue06 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue06 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue06 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue07 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue07 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue07 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue08 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue08 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue08 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue09 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue09 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue09 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue10 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue10 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue10 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue11 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue11 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue11 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue12 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue12 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue12 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue13 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue13 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue13 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue14 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue14 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue14 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue15 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue15 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue15 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue16 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue16 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue16 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue17 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue17 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue17 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue18 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue18 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue18 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue19 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue19 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue19 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue20 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue20 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue20 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue21 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue21 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue21 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue22 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue22 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue22 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue23 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue23 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue23 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue24 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue24 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue24 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue25 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue25 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue25 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue26 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue26 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue26 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue27 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue27 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue27 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue28 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue28 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue28 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue29 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue29 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue29 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue30 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue30 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue30 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue31 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue31 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue31 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue32 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue32 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue32 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue33 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue33 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue33 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue34 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue34 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue34 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue35 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue35 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue35 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue36 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue36 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue36 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue37 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue37 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue37 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue38 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue38 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue38 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue39 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue39 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue39 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue40 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue40 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue40 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue41 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue41 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue41 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue42 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue42 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue42 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue43 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue43 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue43 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue44 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue44 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue44 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue45 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue45 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue45 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue46 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue46 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue46 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue47 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue47 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue47 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue48 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue48 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue48 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue49 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue49 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue49 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue50 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue50 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue50 = AddTo(interharmonics, new Label());
            Interharmonics_labelValue51 = AddTo(interharmonics, new Label());
            Interharmonics_textboxValue51 = AddTo(interharmonics, new TextBox());
            Interharmonics_labelMeasureUnitValue51 = AddTo(interharmonics, new Label());

            // Added to the outer page after the nested tab control, so the timestamp and flag sit
            // outside both nested tabs and stay visible whichever is selected.
            Harmonics_labelTimestamp = AddTo(page, new Label());
            Harmonics_textboxTimestamp = AddTo(page, new TextBox());
            Harmonics_checkboxFlag = AddTo(page, new CheckBox());
            Harmonics_checkboxFlag.Checked += Harmonics_checkboxFlag_Checked;
            Harmonics_checkboxFlag.Unchecked += Harmonics_checkboxFlag_Unchecked;
            // The block-number captions and boxes start Hidden. Their space is still reserved, so
            // revealing them moves nothing before or after them.
            lblHarmonics1012cBlockNumber = AddTo(page, new Label());
            lblHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
            txtBoxHarmonics1012cBlockNumber = AddTo(page, new TextBox());
            txtBoxHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
            lblHarmonics150180cBlockNumber = AddTo(page, new Label());
            lblHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
            txtBoxHarmonics150180cBlockNumber = AddTo(page, new TextBox());
            txtBoxHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Fills tab 7 with the sag/swell and interruption controls. It then creates tabRVC and
        /// adds it to tabControl1 as index 8, a sibling tab rather than a nested one. A builder
        /// call placed right after this one in InitializeComponent would therefore land at index 9,
        /// after RVC.
        /// </summary>
        private void BuildVoltageEventsPage()
        {
            tabVoltageEvents = new TabItem();
            tabVoltageEvents.Header = "Voltage events";
            WrapPanel page = NewPage(tabControl1, tabVoltageEvents);

            // Sags and swells come first, with 17 controls. They are the headline and
            // phase-or-line captions, then the A, B and C boxes, each with its own Checked and
            // Unchecked pair, then type, start and duration. Last come depth or peak with its
            // unit, and its percentage with its unit.
            VoltageEvents_labelSagsSweels = AddTo(page, new Label());
            VoltageEvents_labelSagsSweelsPhasesLines = AddTo(page, new Label());
            VoltageEvents_checkboxSagsSweelsPhasesLinesA = AddTo(page, new CheckBox());
            VoltageEvents_checkboxSagsSweelsPhasesLinesA.Checked += VoltageEvents_checkboxSagsSweelsPhasesLinesA_Checked;
            VoltageEvents_checkboxSagsSweelsPhasesLinesA.Unchecked += VoltageEvents_checkboxSagsSweelsPhasesLinesA_Unchecked;
            VoltageEvents_checkboxSagsSweelsPhasesLinesB = AddTo(page, new CheckBox());
            VoltageEvents_checkboxSagsSweelsPhasesLinesB.Checked += VoltageEvents_checkboxSagsSweelsPhasesLinesB_Checked;
            VoltageEvents_checkboxSagsSweelsPhasesLinesB.Unchecked += VoltageEvents_checkboxSagsSweelsPhasesLinesB_Unchecked;
            VoltageEvents_checkboxSagsSweelsPhasesLinesC = AddTo(page, new CheckBox());
            VoltageEvents_checkboxSagsSweelsPhasesLinesC.Checked += VoltageEvents_checkboxSagsSweelsPhasesLinesC_Checked;
            VoltageEvents_checkboxSagsSweelsPhasesLinesC.Unchecked += VoltageEvents_checkboxSagsSweelsPhasesLinesC_Unchecked;
            // The type label and box exist only for sags and swells; the interruption block has no
            // type pair.
            VoltageEvents_labelSagsSweelsPhasesLinesType = AddTo(page, new Label());
            VoltageEvents_textboxSagsSweelsPhasesLinesType = AddTo(page, new TextBox());
            VoltageEvents_labelSagsSweelsStart = AddTo(page, new Label());
            VoltageEvents_textboxSagsSweelsStart = AddTo(page, new TextBox());
            VoltageEvents_labelSagsSweelsDuration = AddTo(page, new Label());
            VoltageEvents_textboxSagsSweelsDuration = AddTo(page, new TextBox());
            VoltageEvents_labelSagsSweelsDepthPeak = AddTo(page, new Label());
            VoltageEvents_textboxSagsSweelsDepthPeak = AddTo(page, new TextBox());
            VoltageEvents_labelSagsSweelsDepthPeakMeasureUnit = AddTo(page, new Label());
            VoltageEvents_labelSagsSweelsDepthPeakPercentage = AddTo(page, new Label());
            VoltageEvents_textboxSagsSweelsDepthPeakPercentage = AddTo(page, new TextBox());
            VoltageEvents_labelSagsSweelsDepthPeakPercentageMeasureUnit = AddTo(page, new Label());

            // Interruptions use the same sequence minus the type pair, 15 controls, so
            // tabVoltageEvents ends with 17 + 15 = 32 children.
            VoltageEvents_labelInterruptions = AddTo(page, new Label());
            VoltageEvents_labelInterruptionsPhasesLines = AddTo(page, new Label());
            VoltageEvents_checkboxInterruptionsPhasesLinesA = AddTo(page, new CheckBox());
            VoltageEvents_checkboxInterruptionsPhasesLinesA.Checked += VoltageEvents_checkboxInterruptionsPhasesLinesA_Checked;
            VoltageEvents_checkboxInterruptionsPhasesLinesA.Unchecked += VoltageEvents_checkboxInterruptionsPhasesLinesA_Unchecked;
            VoltageEvents_checkboxInterruptionsPhasesLinesB = AddTo(page, new CheckBox());
            VoltageEvents_checkboxInterruptionsPhasesLinesB.Checked += VoltageEvents_checkboxInterruptionsPhasesLinesB_Checked;
            VoltageEvents_checkboxInterruptionsPhasesLinesB.Unchecked += VoltageEvents_checkboxInterruptionsPhasesLinesB_Unchecked;
            VoltageEvents_checkboxInterruptionsPhasesLinesC = AddTo(page, new CheckBox());
            VoltageEvents_checkboxInterruptionsPhasesLinesC.Checked += VoltageEvents_checkboxInterruptionsPhasesLinesC_Checked;
            VoltageEvents_checkboxInterruptionsPhasesLinesC.Unchecked += VoltageEvents_checkboxInterruptionsPhasesLinesC_Unchecked;
            VoltageEvents_labelInterruptionsStart = AddTo(page, new Label());
            VoltageEvents_textboxInterruptionsStart = AddTo(page, new TextBox());
            VoltageEvents_labelInterruptionsDuration = AddTo(page, new Label());
            VoltageEvents_textboxInterruptionsDuration = AddTo(page, new TextBox());
            VoltageEvents_labelInterruptionsDepthPeak = AddTo(page, new Label());
            VoltageEvents_textboxInterruptionsDepthPeak = AddTo(page, new TextBox());
            VoltageEvents_labelInterruptionsDepthPeakMeasureUnit = AddTo(page, new Label());
            VoltageEvents_labelInterruptionsDepthPeakPercentage = AddTo(page, new Label());
            VoltageEvents_textboxInterruptionsDepthPeakPercentage = AddTo(page, new TextBox());
            VoltageEvents_labelInterruptionsDepthPeakPercentageMeasureUnit = AddTo(page, new Label());

            // The RVC tab is created here rather than in its own builder, so it always follows
            // tabVoltageEvents directly and its fields share the VoltageEvents_ prefix.
            tabRVC = new TabItem();
            tabRVC.Header = "RVC";
            WrapPanel rvcPage = NewPage(tabControl1, tabRVC);
            // The RVC page holds 17 controls: the phase-or-line caption, three A/B/C boxes, start,
            // duration, depth or peak with its unit, the percentage with its unit, and finally
            // label19, the steady-state difference box and label64.
            VoltageEvents_labelRVCPhasesLines = AddTo(rvcPage, new Label());
            VoltageEvents_checkboxRVCPhasesLinesA = AddTo(rvcPage, new CheckBox());
            VoltageEvents_checkboxRVCPhasesLinesB = AddTo(rvcPage, new CheckBox());
            VoltageEvents_checkboxRVCPhasesLinesC = AddTo(rvcPage, new CheckBox());
            VoltageEvents_labelRVCStart = AddTo(rvcPage, new Label());
            VoltageEvents_textboxRVCStart = AddTo(rvcPage, new TextBox());
            VoltageEvents_labelRVCDuration = AddTo(rvcPage, new Label());
            VoltageEvents_textboxRVCDuration = AddTo(rvcPage, new TextBox());
            VoltageEvents_labelRVCDepthPeak = AddTo(rvcPage, new Label());
            VoltageEvents_textboxRVCDepthPeak = AddTo(rvcPage, new TextBox());
            VoltageEvents_labelRVCDepthPeakMeasureUnit = AddTo(rvcPage, new Label());
            VoltageEvents_labelRVCDepthPeakPercentage = AddTo(rvcPage, new Label());
            VoltageEvents_textboxRVCDepthPeakPercentage = AddTo(rvcPage, new TextBox());
            VoltageEvents_labelRVCDepthPeakPercentageMeasureUnit = AddTo(rvcPage, new Label());
            label19 = AddTo(rvcPage, new Label());
            VoltageEvents_textboxRVCSteadyStateDiff = AddTo(rvcPage, new TextBox());
            label64 = AddTo(rvcPage, new Label());
        }

        /// <summary>
        /// Fills tab 9. Unlike the other pages, its content is settingsGrid holding the WrapPanel.
        /// A Grid with no row or column definitions has one cell, so anything else added to
        /// settingsGrid would share that cell with the panel. On screen the page shows the Send
        /// setup button, then the Network, Trigger, Measure and Digital input groups.
        /// </summary>
        private void BuildSettingsPage()
        {
            tabItemSettings = new TabItem();
            tabItemSettings.Header = "Settings";
            // Added to tabControl1 directly instead of through NewPage, because NewPage would make
            // a WrapPanel the tab's content. Content is set on the next lines, which works just as
            // well after the tab has joined the control.
            tabControl1.Items.Add(tabItemSettings);
            settingsGrid = new Grid();
            tabItemSettings.Content = settingsGrid;
            // Inside the Grid the WrapPanel stretches to fill the cell, so the settings wrap at
            // the width of the tab.
            WrapPanel page = AddTo(settingsGrid, new WrapPanel());

            buttonEditSetup = AddTo(page, new Button());
            buttonEditSetup.Content = "Send setup";
            // Clicks go to buttonEditSetup_Click; the button's caption is the only text it shows.
            buttonEditSetup.Click += buttonEditSetup_Click;

            groupBox1 = new GroupBox();
            groupBox1.Header = "Network";
            // Network holds captions and grids for IP address, netmask, device ID, two DNS entries
            // and gateway. Each caption and grid appears where its AddTo call puts it, so whether
            // a caption sits next to its grid depends only on call order.
            WrapPanel network = NewGroup(page, groupBox1);
            ip_addrTb = AddTo(network, new TextBlock());
            ip_addrTb.Text = "IP address";
            ip_addrGr = AddTo(network, new Grid());
            netmaskGr = AddTo(network, new Grid());
            netmaskTb = AddTo(network, new TextBlock());
            netmaskTb.Text = "Netmask";
            dev_idTb = AddTo(network, new TextBlock());
            dev_idTb.Text = "Device ID";
            dev_idGr = AddTo(network, new Grid());
            dns1_addrTb = AddTo(network, new TextBlock());
            dns1_addrTb.Text = "DNS 1";
            dns1_addrGr = AddTo(network, new Grid());
            dns2_addrTb = AddTo(network, new TextBlock());
            dns2_addrTb.Text = "DNS 2";
            dns2_addrGr = AddTo(network, new Grid());
            gatew_addrGr = AddTo(network, new Grid());
            gatew_addrTb = AddTo(network, new TextBlock());
            gatew_addrTb.Text = "Gateway";

            groupBox3 = new GroupBox();
            groupBox3.Header = "Trigger";
            // In the Trigger group, eight grid-and-caption pairs add the grid first and then its
            // caption: three thresholds, four cycle counts and the RSE algorithm. Seven more grids
            // follow without captions.
            WrapPanel thresholds = NewGroup(page, groupBox3);
            threshold_highGr = AddTo(thresholds, new Grid());
            threshold_highTb = AddTo(thresholds, new TextBlock());
            threshold_highTb.Text = "High threshold (%)";
            threshold_lowGr = AddTo(thresholds, new Grid());
            threshold_lowTb = AddTo(thresholds, new TextBlock());
            threshold_lowTb.Text = "Low threshold (%)";
            threshold_veryGr = AddTo(thresholds, new Grid());
            threshold_veryTb = AddTo(thresholds, new TextBlock());
            threshold_veryTb.Text = "Very low threshold (%)";
            pre_in_cyclesGr = AddTo(thresholds, new Grid());
            pre_in_cyclesTb = AddTo(thresholds, new TextBlock());
            pre_in_cyclesTb.Text = "Cycles before event start";
            post_in_cyclesGr = AddTo(thresholds, new Grid());
            post_in_cyclesTb = AddTo(thresholds, new TextBlock());
            post_in_cyclesTb.Text = "Cycles after event start";
            pre_out_cyclesGr = AddTo(thresholds, new Grid());
            pre_out_cyclesTb = AddTo(thresholds, new TextBlock());
            pre_out_cyclesTb.Text = "Cycles before event end";
            post_out_cyclesGr = AddTo(thresholds, new Grid());
            post_out_cyclesTb = AddTo(thresholds, new TextBlock());
            post_out_cyclesTb.Text = "Cycles after event end";
            rse_algoGr = AddTo(thresholds, new Grid());
            rse_algoTb = AddTo(thresholds, new TextBlock());
            rse_algoTb.Text = "RSE algorithm";
            // These seven grids echo the threshold and cycle entries above by name but are placed
            // after all of them. While empty they take no space.
            threshold_highVGr = AddTo(thresholds, new Grid());
            threshold_lowVGr = AddTo(thresholds, new Grid());
            threshold_veryVGr = AddTo(thresholds, new Grid());
            pre_in_cyclesTGr = AddTo(thresholds, new Grid());
            post_in_cyclesTGr = AddTo(thresholds, new Grid());
            pre_out_cyclesTGr = AddTo(thresholds, new Grid());
            post_out_cyclesTGr = AddTo(thresholds, new Grid());

            groupBox2 = new GroupBox();
            groupBox2.Header = "Measure";
            // In the Measure group the four captions are added first and the four grids after
            // them, then the RTC grid and its caption. Captions and grids therefore do not
            // alternate in this group.
            WrapPanel wiring = NewGroup(page, groupBox2);
            wiringTb = AddTo(wiring, new TextBlock());
            wiringTb.Text = "Wiring";
            v_prim_fs_3phTb = AddTo(wiring, new TextBlock());
            v_prim_fs_3phTb.Text = "Primary full scale";
            v_sec_fs_3phTb = AddTo(wiring, new TextBlock());
            v_sec_fs_3phTb.Text = "Secondary full scale";
            vnom_3phTb = AddTo(wiring, new TextBlock());
            vnom_3phTb.Text = "Nominal voltage";
            wiringGr = AddTo(wiring, new Grid());
            v_prim_fs_3phGr = AddTo(wiring, new Grid());
            v_sec_fs_3phGr = AddTo(wiring, new Grid());
            vnom_3phGr = AddTo(wiring, new Grid());
            rtc_corrGr = AddTo(wiring, new Grid());
            rtc_corrTb = AddTo(wiring, new TextBlock());
            rtc_corrTb.Text = "RTC correction";

            groupBox4 = new GroupBox();
            groupBox4.Header = "Digital input";
            // The Digital input group holds a single grid and no caption; the group's header is
            // its only label.
            WrapPanel digitalInput = NewGroup(page, groupBox4);
            digital_inputGr = AddTo(digitalInput, new Grid());
        }

        /// <summary>
        /// Fills tab 10, the last outer tab. The page shows the local-folder label, box and button,
        /// then four groups: History measures, Download, Format and Event number. Last come the
        /// Voltage events check box and the Download and Format buttons, placed directly on the
        /// page.
        /// </summary>
        private void BuildDataPage()
        {
            tabItemData = new TabItem();
            tabItemData.Header = "Data";
            WrapPanel page = NewPage(tabControl1, tabItemData);

            labelLocalfolder = AddTo(page, new Label());
            labelLocalfolder.Content = "Local folder";
            textBoxLocalfolder = AddTo(page, new TextBox());
            buttonLocalFolder = AddTo(page, new Button());
            buttonLocalFolder.Content = "Local folder...";
            buttonLocalFolder.Click += buttonLocalFolder_Click;

            groupBoxTask = new GroupBox();
            groupBoxTask.Header = "History measures";
            WrapPanel task = NewGroup(page, groupBoxTask);
            buttonUploadHistoryMeasures = AddTo(task, new Button());
            buttonUploadHistoryMeasures.Click += buttonUploadHistoryMeasures_Click;
            progressBarUploadHistoryMeasures = AddTo(task, new ProgressBar());
            labelTimestampLastReceivedHistoryMeasures = AddTo(task, new Label());
            // None of the three radio buttons has IsChecked set here, so the group starts with no
            // option selected.
            optionEnquiryHistoryMeasuresByTimestamp = AddTo(task, new RadioButton());
            optionEnquiryHistoryMeasuresByTimestamp.Content = "From timestamp";
            optionEnquiryHistoryMeasuresByTimestamp.Click += optionEnquiryHistoryMeasuresByTimestamp_Click;
            optionEnquiryHistoryMeasuresAll = AddTo(task, new RadioButton());
            optionEnquiryHistoryMeasuresAll.Content = "All";
            optionEnquiryHistoryMeasuresAll.Click += optionEnquiryHistoryMeasuresAll_Click;
            optionEnquiryHistoryMeasures20min = AddTo(task, new RadioButton());
            optionEnquiryHistoryMeasures20min.Content = "Last 20 min";
            optionEnquiryHistoryMeasures20min.Click += optionEnquiryHistoryMeasures20min_Click;
            // The host is a WPF element, so AddTo accepts it. It renders the Windows Forms picker
            // in its own window handle, so WPF content cannot be drawn over it.
            windowpickerEnquiryHistoryMeasuresByTimestamp = AddTo(task, new Forms.Integration.WindowsFormsHost());
            Forms.DateTimePicker enquiryPicker = new Forms.DateTimePicker();
            // ValueChanged is attached before the picker goes into the host, so any later change
            // of Value, including one made from code, reaches the handler. No Value is set here,
            // so the picker keeps its own default.
            enquiryPicker.ValueChanged += DateTimePickerEnquiryHistoryMeasuresByTimestamp_ValueChanged;
            windowpickerEnquiryHistoryMeasuresByTimestamp.Child = enquiryPicker;

            groupBoxDownload = new GroupBox();
            groupBoxDownload.Header = "Download";
            WrapPanel download = NewGroup(page, groupBoxDownload);
            labelDownload = AddTo(download, new Label());
            labelDownload.Content = "Download from the monitor";
            labelDownloadCompleted = AddTo(download, new Label());
            labelDownloadCompleted.Content = "Download completed";
            // The completed label and the progress bar start Hidden and keep their slots, so
            // showing or hiding them later leaves the other controls in place.
            labelDownloadCompleted.Visibility = Visibility.Hidden;
            progressBarWorking = AddTo(download, new ProgressBar());
            progressBarWorking.Visibility = Visibility.Hidden;
            // Digital inputs and Setup are the two download choices inside this group. The third,
            // Voltage events, is added directly on the page near the end.
            checkBoxDigitalInputDownload = AddTo(download, new CheckBox());
            checkBoxDigitalInputDownload.Content = "Digital inputs";
            checkBoxDigitalInputDownload.Click += checkBoxDigitalInputDownload_Click;
            checkBoxSetup = AddTo(download, new CheckBox());
            checkBoxSetup.Content = "Setup";
            checkBoxSetup.Click += checkBoxSetup_Click;

            groupBoxFormat = new GroupBox();
            groupBoxFormat.Header = "Format";
            WrapPanel format = NewGroup(page, groupBoxFormat);
            labelFormat = AddTo(format, new Label());
            labelFormat.Content = "Delete on the monitor";
            labelFormatCompleted = AddTo(format, new Label());
            labelFormatCompleted.Content = "Format completed";
            labelFormatCompleted.Visibility = Visibility.Hidden;
            // The Format group holds two delete choices, voltage events and digital inputs, each
            // reporting through Click. Its progress bar follows them and starts Hidden.
            checkBoxEventsDelete = AddTo(format, new CheckBox());
            checkBoxEventsDelete.Content = "Voltage events";
            checkBoxEventsDelete.Click += checkBoxEventsDelete_Click;
            checkBoxDigitalInputDelete = AddTo(format, new CheckBox());
            checkBoxDigitalInputDelete.Content = "Digital inputs";
            checkBoxDigitalInputDelete.Click += checkBoxDigitalInputDelete_Click;
            progressBarFormat = AddTo(format, new ProgressBar());
            progressBarFormat.Visibility = Visibility.Hidden;

            groupBoxEventNumber = new GroupBox();
            groupBoxEventNumber.Header = "Event number";
            WrapPanel eventNumber = NewGroup(page, groupBoxEventNumber);
            buttonEventNumber = AddTo(eventNumber, new Button());
            buttonEventNumber.Content = "Event number";
            buttonEventNumber.Click += buttonEventNumber_Click;
            labelEventNumberDescription = AddTo(eventNumber, new Label());
            labelEventNumberDescription.Content = "Voltage events stored:";
            labelEventNumber = AddTo(eventNumber, new Label());
            // Starts as "-" so the label shows text before any event count is written into it.
            labelEventNumber.Content = "-";

            // These three are added to the page after all four groups, so they come at the end of
            // the Data tab, outside the Download and Format frames.
            checkBoxEventsDownload = AddTo(page, new CheckBox());
            checkBoxEventsDownload.Content = "Voltage events";
            checkBoxEventsDownload.Click += checkBoxEventsDownload_Click;
            buttonDownload = AddTo(page, new Button());
            buttonDownload.Content = "Download";
            buttonDownload.Click += buttonDownload_Click;
            buttonFormat = AddTo(page, new Button());
            buttonFormat.Content = "Format";
            buttonFormat.Click += buttonFormat_Click;
        }

        /// <summary>
        /// Adds element to the end of panel.Children and returns the same instance typed as T, so a
        /// field of the exact control type can be assigned in one statement without a cast. T is
        /// limited to UIElement because Children accepts only UIElement. An element that already
        /// has a parent makes Children.Add throw InvalidOperationException, since a WPF element can
        /// have only one parent. A null element makes it throw ArgumentNullException.
        /// </summary>
        private static T AddTo<T>(Panel panel, T element) where T : UIElement
        {
            panel.Children.Add(element);
            return element;
        }

        /// <summary>
        /// The same pattern as AddTo, for items controls such as the StatusBar: the item is
        /// appended to owner.Items and returned unchanged. T is unconstrained because Items accepts
        /// any object. A StatusBarItem serves as its own container, while a plain object would be
        /// wrapped in one. If owner uses an ItemsSource, Items.Add throws
        /// InvalidOperationException.
        /// </summary>
        private static T AddItem<T>(ItemsControl owner, T item)
        {
            owner.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Creates the WrapPanel that holds a tab's controls, makes it the tab's content, appends
        /// the tab to tabs and returns the panel. Appending gives the tab an index equal to the
        /// number of tabs already present, which is why build order fixes each tab's index.
        /// Accepting ItemsControl lets the same helper fill both tabControl1 and the nested
        /// Harmonics_tabControl.
        /// </summary>
        private static WrapPanel NewPage(ItemsControl tabs, TabItem tab)
        {
            WrapPanel page = new WrapPanel();
            // The content is set before the tab is added, so the tab is complete when it joins the
            // control, and a selection that lands on it already has a page to show.
            tab.Content = page;
            tabs.Items.Add(tab);
            return page;
        }

        /// <summary>
        /// Makes a new WrapPanel the group box's content, adds the group box to owner and returns
        /// the inner panel, so callers fill the group rather than owner. NewGroup never changes
        /// Visibility, so a group hidden beforehand, like the 150/180 mains-signaling group, stays
        /// hidden.
        /// </summary>
        private static WrapPanel NewGroup(Panel owner, GroupBox group)
        {
            WrapPanel content = new WrapPanel();
            group.Content = content;
            owner.Children.Add(group);
            return content;
        }
 }
}
