/*
 * Parameter type codes numbered 1 to 7 in order, plus three separate high-bit values that can be
 * OR'd onto them.
 */
namespace SqlWeb.Data
{
    [System.Flags]
    public enum PDOParam:System.UInt32
    {
        NULL = 1,
        
        INT,
        
        STR,
        
        LOB,
        
        STMT,
        
        BOOL,
        
        ZVAL,
        
        INPUT_OUTPUT=0x80000000,
        
        STR_NATL=0x40000000,
        
        STR_CHR=0x20000000
    }
}
