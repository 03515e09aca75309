/*
 * Describes device parameters read from registers, along with fixed text tables used to show their
 * values. Param_of_canal keeps a parameter's register address, group, offset, count, bit-field
 * bounds and arval values, and starts with an empty text value. libarrays holds string and int
 * tables that are read by position.
 */
using System;
using System.Windows.Forms;

namespace SGM130_Configurator
{
  /// <summary>
  /// Param_of_canal is a struct, so assigning it or passing it by value copies every field, and
  /// setting textvalue on a copy leaves the original unchanged.
  /// </summary>
  public  struct Param_of_canal
    {

     public   bool Writeble;
     public string NameField;
     public UInt16 RegRead;
     public byte GroupReg;
     public byte Offset;
     public byte Count_in_canal;
     public string textvalue;
     public arval enumVal;
     public byte BMstart;
     public byte BMlen;
     public byte discret;

      /// <summary>
      /// The full constructor sets every field from its arguments and always sets textvalue to an
      /// empty string.
      /// </summary>
      public Param_of_canal(bool tmpWriteble, string tmpNameField ,UInt16 tmpRegRead, byte tmpGroupReg,byte tmpOffset,byte tmpCount_in_canal, arval array_tval, byte bms, byte bml, byte discr)
      {
          this.Writeble = tmpWriteble;
          this.NameField = tmpNameField;
          this.RegRead = tmpRegRead;
          this.GroupReg = tmpGroupReg;
          this.Offset = tmpOffset;
          this.Count_in_canal = tmpCount_in_canal;
           this.enumVal=array_tval;
          this.BMstart=bms;
          this.BMlen=bml;
          // textvalue starts empty rather than null, so it can be read before any value is stored.
          this.textvalue="";
          this.discret = discr;
      }
      /// <summary>
      /// The short constructor sets Writeble to false and sets GroupReg, Offset, BMstart and BMlen
      /// to zero, so no bit field is marked.
      /// </summary>
      public Param_of_canal(string tmpNameField ,UInt16 tmpRegRead, byte tmpCount_in_canal, arval array_tval, byte discr)
      {
          this.Writeble = false;
          this.NameField = tmpNameField;
          this.RegRead = tmpRegRead;
          this.GroupReg = 0;
          this.Offset = 0;
          this.Count_in_canal = tmpCount_in_canal;
          this.textvalue="";
          this.enumVal=array_tval;
          this.BMstart=0;
          this.BMlen=0;
          this.discret = discr;
      }


      public void Read_Hard_Version()
      {
         
      }
    }
    /// <summary>
    /// These tables are instance fields, so each libarrays object gets its own arrays, and their
    /// elements can be changed.
    /// </summary>
    public class libarrays
    {
        public	string[] arTypeGaz = {"откл", "СН","O2", "H2S", "SO2", "NO", "NO2", "Cl2", "NH3", "CO","CO2","COCl2","i-C4H8"};
        public string[] arUnit = { "мг/м3", "% об.д.", "ppm", "ppb", "млн.-1", "%НКПР", "% НПВ", "% LEL", "mA", "LEL*M", "%Vol", "г/м3", "UEG ", "Ratio", "ppm*m", "EG*m" };
          public   string[] arRAvr={"авто","ручной"};
           public  string[] arBStatus130 = { "авария", "порог 1", "порог 2", "кнопка «Сброс»", "«Обслуживание»", "превышение сигнала", "инициализация модуля", "нет связи", "ошибка АЦП", "блокировка звука", "сервисный", "связь с модулем", "нет связи с датчиком", "связь с координатором", "порог 3", "магнит" };
           /// <summary>
           /// arBStatusMAP has 16 entries, like arBStatus130, and its first ten line up by
           /// position; positions 10 to 14 hold blank text.
           /// </summary>
           public string[] arBStatusMAP = { "авария ", "порог 1", "порог 2", "Сброс", "Обслуживание", "превышение сигнала", "инициализация", "нет связи", "ошибка АЦП", "блокировка звука", " ", " ", " ", " ", " ", "отключен" };
          public string[] arArhivate={"не считано","интервальная","дельта"};
           public  string[] arTModule = { "откл.", "СГМ11X", "XCD", "XNX", "Optima",  "ДГС 210 мод 2", "ДГС 230 мод 2", "УПЭС-50", "ДГС 210", "ДГС Смарт", "ДГС RF", "ДЗК03" };
           public  string[] arTInModule = { "потенциальный (крейт)", "токовый (крейт)", "потенциальный (DIN)", "токовый (DIN)", "токовый (СГМ Telvivan 130)", "XCD", "XNX", "Optima" };
           /// <summary>
           /// The entries mix hex and decimal literals, and 0x072 has the same value as 0x72.
           /// </summary>
           public  int[] arIndexTInModule = { 0x6F, 0x70, 0x71, 0x072, 0x82, 10,11,12, 0x14D }; 
         public string[] arBaudRate = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

    }
           
     
    
}
