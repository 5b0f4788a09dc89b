/*
 * Gives nine media type identifiers the consecutive integer values zero through eight.
 */
namespace ColorToneMatchingAssistant
{
    public enum MediaTypeID
    {
        EPDM_MEDIATYPE_DIECUT = 0,
        EPDM_MEDIATYPE_BMDIECUT = 1,
        EPDM_MEDIATYPE_BMDIECUTGAP = 2,
        EPDM_MEDIATYPE_ALLLABEL = 3,
        EPDM_MEDIATYPE_BMALLLABEL = 4,
        EPDM_MEDIATYPE_RECEIPT = 5,
        EPDM_MEDIATYPE_BMRECEIPT = 6,
        EPDM_MEDIATYPE_TPDIECUT = 7,
        EPDM_MEDIATYPE_TPALLLABEL = 8,
    }
}
