/*
 * Members take implicit values counting up from zero, so None is 0 and ADC is 12; reordering
 * members changes their values.
 */
namespace SGM130_Configurator
{
    public enum arval
    {
        None,
        GazType,
        UnitIzm,
        AvrAbort,
        TypeModule,
        Status,
        Gist_Zad,
        Arhivate,
        BaudRate,
        TypeMAPModule,
        Zavod,
        NetOfMAP,
        ADC
    }
}
