using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor;
using Obmelor.SYLATO;
using Obmelor.Utilities;
using DeviceConnector;

namespace Obmelor.SOLO {
    /// <summary>
    /// Класс описывает настройки внутреннего переговорного устройства для прибора
    /// функциональность которого определяется типом «Переговорное устройство клавишное» (КСД Е08-СК)
    /// </summary>
    public partial class IntercomViewKeypad : UserControl, IConfigurationControl {
        #region ### Поля и свойства класса ###

        /// <summary>
        /// Выбранный протокол связи (определяет временные задержки при работе через USB)
        /// </summary>
        private Protocol SelectedProtocol { get { return (Protocol)Properties.Settings.Default.Protocol; } }

        /// <summary>
        /// Презентер для представления настроек блока вызова
        /// </summary>
        private IntercomKeypadPresenter _presenter;
        private int _intercomGroups;
        private bool _supportLCD;

        /// <summary>
        /// Отображаемое имя вкладки настроек
        /// </summary>
        public string TabName { get { return Properties.Resources.Intercom; } }

        /// <summary>
        /// Связывающие объекты, созданные идущие в составе контрола
        /// </summary>
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }

        /// <summary>
        /// Главный контроллер приложения
        /// </summary>
        private MainController _main = MainController.Instance as MainController;

        /// <summary>
        /// Организация изменяемого списка объектов источника данных 
        /// для связывания с сортируемым и фильтруемым списком
        /// </summary>
        private Equin.ApplicationFramework.BindingListView<IntercomKeypadGroup> _sortableGroups;

        /// <summary>
        /// Содержит связывающие объекты, созданные идущие в составе контрола
        /// </summary>
        private List<BindingSource> _bindings = new List<BindingSource>();
        #endregion

        #region ### Конструкторы класса ###

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="model">Объект содержащий модель данных интеркома</param>
        /// <param name="intrGrps">Максимальное количество групп</param>
        /// <param name="supportLCD">Флаг поддержки дисплея</param>
        public IntercomViewKeypad(DeviceConfiguration model, int intrGrps, bool supportLCD = false) {
            InitializeComponent();

            _intercomGroups = intrGrps;
            _supportLCD = supportLCD;
            // The display name column is shown only for devices with a display.
            nameDataGridViewTextBoxColumn.Visible = supportLCD;               

            _bindings.Add(intercomModelViewBindingSource);
            _bindings.Add(intercomKeypadGroupBindingSource);

            // Items for the DriveOutput combo column; the designer shows Description and stores
            // Value.
            configurationDataBindingSource.DataSource = IntercomKeypadGroup.OutputsSelect;

            _presenter = new IntercomKeypadPresenter(model, _main, this);
            _main.PropertyChanged += MainController_PropertyChanged;
            populateNumeric();

            //cкрываем строку с настройками дисплея, если это обычный прибор или по SMS
            ShowLcdSettingsRow(supportLCD && SelectedProtocol.Equals(Protocol.USB));

            // Sets the initial state; later switches of remote mode arrive through
            // MainController_PropertyChanged.
            RemoteIntercomView(_main.RemoteModeEnabled);

            // A change to Checked raises the CheckedChanged handlers, which write and save
            // IntercomGroupsSendAll again.
            EnableSendOptions(Properties.Settings.Default.IntercomGroupsSendAll);

            SetControlsText();
        }
        #endregion

        #region ### Методы для работы с отображением представления ###

        /// <summary>
        /// Скрывает или раскрывает строку с кнопкой настроек LCD
        /// </summary>
        /// <param name="show">Показать строку</param>
        private void ShowLcdSettingsRow(bool show) {
            // Row 2 holds panel3 with the display settings button; height 0 collapses the row but
            // leaves the button in place.
            tableLayoutPanel1.RowStyles[2].Height = show ? 42 : 0;
        }

        /// <summary>
        /// Перерисовывает контрол полностью
        /// </summary>
        public void RefreshView() {
            Refresh();
        }

        private void SetControlsText() {
            rbSendChanged.Text = Properties.Resources.SendChangedOnly;
        }

        /// <summary>
        /// Устанавливает выбранный вариант отправки данных
        /// </summary>
        /// <param name="sendAll">Отправлять все данные</param>
        private void EnableSendOptions(bool sendAll) {
            rbSendAll.Checked = sendAll;
            rbSendChanged.Checked = !sendAll;
        }
        #endregion

        #region ### Реализация интерфейса IModelView ###

        /// <summary>
        /// Set only by CreateModelView; the send, reset and display handlers use it, so
        /// CreateModelView must run before them.
        /// </summary>
        private IntercomModelViewKeypad mv;
        /// <summary>
        /// Создает модель данных в клавишном подрежиме
        /// </summary>
        /// <param name="model">Конфигурационные данные</param>
        /// <returns>Модель представления</returns>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) {
            // The last argument is true only for USB, the same condition that shows the display
            // settings row.
            mv = new IntercomModelViewKeypad(model, _intercomGroups, _supportLCD, SelectedProtocol == Protocol.USB);
            intercomModelViewBindingSource.DataSource = mv; 
            var unsorted = mv.Groups;

            // The grid binds to this sortable view, not to the raw Groups list.
            _sortableGroups = new Equin.ApplicationFramework.BindingListView<IntercomKeypadGroup>(unsorted);
            intercomKeypadGroupBindingSource.DataSource = _sortableGroups;        

            return mv;
        }
        #endregion

        #region ### Обработчики взаимодействия пользователя с контролом ###

        /// <summary>
        /// Обработка нажатия кнопки чтения настроек с удаленного устройства
        /// с указанием диапазона слотов
        /// </summary>
        private void buttonIntercomRead_Click(object sender, EventArgs e) {
            int min = (int)numericMinSlot.Value;
            int max = (int)numericMaxSlot.Value;
            
            if (MessageBoxHelper.ConfirmRemoteRead(min, max)) {
                // For slots 3 to 12 this gives ";PKP=3,12;PPA;".
                string commands = String.Format(";PKP={0},{1};PPA;", min, max);
                string expectedReply = "SPO";
                _main.ReadConfiguration(new SmsReadOperation("", commands, expectedReply));
            }
        }

        /// <summary>
        /// Обработка нажатия кнопки "Записать"
        /// Отправляет на удаленное устройство только конфигурационные параметры
        /// интеркома (в указанном диапазоне)
        /// </summary>
        private void buttonIntercomSend_Click(object sender, EventArgs e) {
            //Определяем диапазон настраиваемых ключей
            int min = (int)numericMinSlot.Value;
            int max = (int)numericMaxSlot.Value;

            if (MessageBoxHelper.ConfirmRemoteSend(min, max)) {
                // Only the parameters of slots min to max are sent.
                IEnumerable<string> keys = mv.GetConfigParameterNames(min, max);
                _main.SendConfiguration(keys, false);
            }
        }
        /// <summary>
        /// Инициализация переменной диапазона настраиваемых ключей
        /// </summary>
        private void populateNumeric() {
            // Maximum and Minimum are set before Value so the values fall inside the limits. The
            // start range 1 to 10 is the widest the ValueChanged handlers allow.
            numericMaxSlot.Maximum = 100;
            numericMinSlot.Minimum = 1;
            numericMinSlot.Value = 1;
            numericMaxSlot.Minimum = 1;
            numericMaxSlot.Value = 10;
        }

        /// <summary>
        /// Минимимальный ключ для редактирования
        /// </summary>
        private void numericMinSlot_ValueChanged(object sender, EventArgs e) {
            // Keeps the range at one to ten slots by moving the upper bound: with max 20, raising
            // min to 5 pulls max down to 14; raising min past max pulls max up to min.
            if (numericMaxSlot.Value - numericMinSlot.Value > 9)
                numericMaxSlot.Value = numericMinSlot.Value + 9;
            else
                if (numericMaxSlot.Value - numericMinSlot.Value < 1)
                    numericMaxSlot.Value = numericMinSlot.Value;
        }

        /// <summary>
        /// максимальный ключ для чтения и записи.
        /// </summary>
        private void numericMaxSlot_ValueChanged(object sender, EventArgs e) {
            // Keeps the range at one to ten slots by moving the lower bound: raising max to 25
            // while min is 10 moves min to 16; lowering max below min snaps max back to min.
            if (numericMaxSlot.Value - numericMinSlot.Value > 9)
                numericMinSlot.Value = numericMaxSlot.Value - 9;
            else
                if (numericMaxSlot.Value - numericMinSlot.Value < 1)
                    numericMaxSlot.Value = numericMinSlot.Value;
        }
        #endregion

        #region ### Обработчики событий от контроллеров, презентеров ###

        /// <summary>
        /// Установка доступности объектов управления для удаленного режима
        /// </summary>
        private void RemoteIntercomView(bool enabled) {
            // In remote mode only the slot range read and write is enabled; otherwise only the
            // send options are.
            panelSendOptions.Enabled = !enabled;
            groupBoxRemoteIntercom.Enabled = enabled;
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Matches the property name by exact string, so a rename in MainController must be
            // mirrored here.
            if (e.PropertyName.Equals("RemoteModeEnabled"))
                RemoteIntercomView((sender as MainController).RemoteModeEnabled);
        }

        /// <summary>
        /// Кнопка загрузки данных из файла
        /// </summary>
        private void buttonLoadGroups_Click(object sender, EventArgs e) {
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK) {
                _presenter.LoadIntercomGroupsDataFromFile(openFileDialog.FileName, _supportLCD);
            }
        }

        /// <summary>
        /// Кнопка сохранения таблицы с группами
        /// </summary>
        private void buttonSaveGroups_Click(object sender, EventArgs e) {
            DialogResult result = saveFileDialog.ShowDialog();

            if (result == DialogResult.OK) {
                _presenter.SaveIntercomGroupsToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Кнопка сброса списка кодовых комбинаций
        /// </summary>
        private void buttonResetGroups_Click(object sender, EventArgs e) {
            // The grid is redrawn after the reset so the cleared groups become visible.
            mv.ResetKeypadGroups();
            RefreshView();
        }

        /// <summary>
        /// Переключение радиокнопки "Изменившиеся данные на устройство"
        /// </summary>
        private void rbSendChanged_CheckedChanged(object sender, EventArgs e) {
            // Saved at once so the choice is restored by the constructor on the next start.
            Properties.Settings.Default.IntercomGroupsSendAll = false;
            Properties.Settings.Default.Save();            
        }

        /// <summary>
        /// Переключение радиокнопки "Все данные на устройство"
        /// </summary>
        private void rbSendAll_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.IntercomGroupsSendAll = true;
            Properties.Settings.Default.Save(); 
        }

        /// <summary>
        /// Просмотр и редактирование конфигурации дисплея
        /// </summary>
        private void buttonLcd_Click(object sender, EventArgs e)
        {
            // Modal with this control as owner; edits the display data held by mv.
            LcdSettingsView view = new LcdSettingsView(mv.LcdSettingsData);
            view.ShowDialog(this);
        }
        #endregion

    }
}
