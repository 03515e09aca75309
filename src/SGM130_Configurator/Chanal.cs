/*
 * Channel record: number and type bytes plus a parameter array, shared when the struct is copied.
 */
namespace SGM130_Configurator
{
    public struct Chanal
    {
        public byte Number;
        public byte TypeCanal;
        public Param_of_canal[] Parametrs;
    }
}
