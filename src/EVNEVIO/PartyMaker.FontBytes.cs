/*
 * Writes fixed byte patterns chosen by a SelectedFont value into a caller-supplied buffer, and
 * also holds a combo box change handler and the form's Dispose override. SetFontNameBytes and
 * SetPFontNameBytes each pick one pattern per enum value, write it starting at writes[index], and
 * then zero the rest of the field up to count bytes. SetFontNameBytes uses nine-byte patterns and
 * SetPFontNameBytes uses eleven-byte patterns, and their case lists are not the same. Neither
 * method allocates or returns anything: the caller owns the buffer, chooses both the offset and
 * the field width, and sees the bytes changed in place.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace EVNEVIO
{
    public partial class PartyMaker : Form
    {
        /// <summary>
        /// Fills a field of writes that starts at index with the nine-byte pattern for fnt, then
        /// zeroes positions 9 up to count - 1. The total written length is max(9, count) bytes, so
        /// writes.Length must be at least index + max(9, count), or the indexer throws
        /// IndexOutOfRangeException partway through and leaves the earlier bytes already changed.
        /// For example, with index 40 and count 32, bytes 40 to 48 get the pattern and bytes 49 to
        /// 71 become 0x00.
        /// </summary>
        private void SetFontNameBytes(byte[] writes, SelectedFont fnt, int index, int count)
        {
            // Every offset below is relative to b, so each pattern lands at the same place in the
            // field whatever index the caller passes. Moving the field in the buffer only needs a
            // different index, not changes to the cases.
            int b = index;
            // Each case writes exactly the nine positions b + 0 through b + 8 and nothing beyond,
            // so a new case must also set all nine. A position it skips keeps whatever the buffer
            // held before, because the zeroing loop after the switch starts at position 9.
            switch (fnt)
            {
                // All nine bytes of this pattern are nonzero, so when count is 9 the field holds
                // no 0x00 byte at all. A zero only appears after it if count is larger than 9 and
                // the loop below fills the tail.
                case SelectedFont.ＭＳ明朝:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0x6c;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0x72;
                    writes[b + 4] = 0x20;
                    writes[b + 5] = 0x96;
                    writes[b + 6] = 0xbe;
                    writes[b + 7] = 0x92;
                    writes[b + 8] = 0xa9;
                    break;
                // The last position, b + 8, is written as 0x00 here. That zero sits inside the
                // nine-byte part and so is present even when count is 9 and the tail loop does
                // nothing.
                case SelectedFont.花鳥風月:
                    writes[b + 0] = 0x89;
                    writes[b + 1] = 0xd4;
                    writes[b + 2] = 0x92;
                    writes[b + 3] = 0xb9;
                    writes[b + 4] = 0x95;
                    writes[b + 5] = 0x97;
                    writes[b + 6] = 0x8c;
                    writes[b + 7] = 0x8e;
                    writes[b + 8] = 0x00;
                    break;
                // HG明朝B and HG明朝E write the same bytes everywhere except b + 6 (0x42 here, 0x45 in
                // the next case). A change to the shared bytes has to be made in both cases to
                // keep them matching.
                case SelectedFont.HG明朝B:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x96;
                    writes[b + 3] = 0xbe;
                    writes[b + 4] = 0x92;
                    writes[b + 5] = 0xa9;
                    writes[b + 6] = 0x42;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.HG明朝E:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x96;
                    writes[b + 3] = 0xbe;
                    writes[b + 4] = 0x92;
                    writes[b + 5] = 0xa9;
                    writes[b + 6] = 0x45;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                // Zeros used as padding inside the first nine positions must be written by the
                // case itself, as at b + 8 here. The loop after the switch never touches positions
                // 0 to 8.
                case SelectedFont.HG行書体:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x8d;
                    writes[b + 3] = 0x73;
                    writes[b + 4] = 0x8f;
                    writes[b + 5] = 0x91;
                    writes[b + 6] = 0x91;
                    writes[b + 7] = 0xcc;
                    writes[b + 8] = 0x00;
                    break;
                // This pattern has only six meaningful positions; positions 6, 7 and 8 are set to
                // 0x00 explicitly, so the field is zero from b + 6 on for any count of at least 6.
                case SelectedFont.ふい字:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0xd3;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0xa2;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Arisaka:
                    writes[b + 0] = 0x41;
                    writes[b + 1] = 0x72;
                    writes[b + 2] = 0x69;
                    writes[b + 3] = 0x73;
                    writes[b + 4] = 0x61;
                    writes[b + 5] = 0x6b;
                    writes[b + 6] = 0x61;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                // Osaka and Osaka_AA start with the same five bytes. Osaka zeroes b + 5 through b
                // + 8, while Osaka_AA continues with three more bytes and a zero at b + 8.
                case SelectedFont.Osaka:
                    writes[b + 0] = 0x4f;
                    writes[b + 1] = 0x73;
                    writes[b + 2] = 0x61;
                    writes[b + 3] = 0x6b;
                    writes[b + 4] = 0x61;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.メイリオ:
                    writes[b + 0] = 0x83;
                    writes[b + 1] = 0x81;
                    writes[b + 2] = 0x83;
                    writes[b + 3] = 0x43;
                    writes[b + 4] = 0x83;
                    writes[b + 5] = 0x8a;
                    writes[b + 6] = 0x83;
                    writes[b + 7] = 0x49;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.MeiryoAA:
                    writes[b + 0] = 0x4d;
                    writes[b + 1] = 0x65;
                    writes[b + 2] = 0x69;
                    writes[b + 3] = 0x72;
                    writes[b + 4] = 0x79;
                    writes[b + 5] = 0x6f;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x00;
                    break;
                // Like ＭＳ明朝, this pattern fills all nine positions with nonzero bytes. YukarryAA,
                // AXIS_R_AA, KGCG_NAA2, KozGoM_AA, KozGoR_AA, the four MigMix values and Takao明朝
                // do the same, so for each of them count must exceed 9 for any zero byte to follow
                // the pattern.
                case SelectedFont.KugimmyAA:
                    writes[b + 0] = 0x4b;
                    writes[b + 1] = 0x75;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x69;
                    writes[b + 4] = 0x6d;
                    writes[b + 5] = 0x6d;
                    writes[b + 6] = 0x79;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x41;
                    break;
                case SelectedFont.HenryAA:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x65;
                    writes[b + 2] = 0x6e;
                    writes[b + 3] = 0x72;
                    writes[b + 4] = 0x79;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.YukarryAA:
                    writes[b + 0] = 0x59;
                    writes[b + 1] = 0x75;
                    writes[b + 2] = 0x6b;
                    writes[b + 3] = 0x61;
                    writes[b + 4] = 0x72;
                    writes[b + 5] = 0x72;
                    writes[b + 6] = 0x79;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x41;
                    break;
                case SelectedFont.Yukarina:
                    writes[b + 0] = 0x59;
                    writes[b + 1] = 0x75;
                    writes[b + 2] = 0x6b;
                    writes[b + 3] = 0x61;
                    writes[b + 4] = 0x72;
                    writes[b + 5] = 0x69;
                    writes[b + 6] = 0x6e;
                    writes[b + 7] = 0x61;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Osaka_AA:
                    writes[b + 0] = 0x4f;
                    writes[b + 1] = 0x73;
                    writes[b + 2] = 0x61;
                    writes[b + 3] = 0x6b;
                    writes[b + 4] = 0x61;
                    writes[b + 5] = 0x2d;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Tarisaka:
                    writes[b + 0] = 0x54;
                    writes[b + 1] = 0x61;
                    writes[b + 2] = 0x72;
                    writes[b + 3] = 0x69;
                    writes[b + 4] = 0x73;
                    writes[b + 5] = 0x61;
                    writes[b + 6] = 0x6b;
                    writes[b + 7] = 0x61;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Axis_AA:
                    writes[b + 0] = 0x41;
                    writes[b + 1] = 0x78;
                    writes[b + 2] = 0x69;
                    writes[b + 3] = 0x73;
                    writes[b + 4] = 0x5f;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.AXIS_R_AA:
                    writes[b + 0] = 0x41;
                    writes[b + 1] = 0x58;
                    writes[b + 2] = 0x49;
                    writes[b + 3] = 0x53;
                    writes[b + 4] = 0x2d;
                    writes[b + 5] = 0x52;
                    writes[b + 6] = 0x5f;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x41;
                    break;
                case SelectedFont.BGSGAAV:
                    writes[b + 0] = 0x42;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x53;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x41;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x56;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.CMG_AA:
                    writes[b + 0] = 0x43;
                    writes[b + 1] = 0x4d;
                    writes[b + 2] = 0x47;
                    writes[b + 3] = 0x2d;
                    writes[b + 4] = 0x41;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                // Only four positions carry data here and the other five are zeroed in the case.
                // FMBO, KGFT, KGWa and HRAA follow the same four-then-zeros shape.
                case SelectedFont.DFNT:
                    writes[b + 0] = 0x44;
                    writes[b + 1] = 0x46;
                    writes[b + 2] = 0x4e;
                    writes[b + 3] = 0x54;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.FMBO:
                    writes[b + 0] = 0x46;
                    writes[b + 1] = 0x4d;
                    writes[b + 2] = 0x42;
                    writes[b + 3] = 0x4f;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.IWGAA:
                    writes[b + 0] = 0x49;
                    writes[b + 1] = 0x57;
                    writes[b + 2] = 0x47;
                    writes[b + 3] = 0x41;
                    writes[b + 4] = 0x41;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.HKGAA:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x4b;
                    writes[b + 2] = 0x47;
                    writes[b + 3] = 0x41;
                    writes[b + 4] = 0x41;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.HRAA:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x52;
                    writes[b + 2] = 0x41;
                    writes[b + 3] = 0x41;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KGCG_NAA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x43;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x5F;
                    writes[b + 5] = 0x4E;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x00;
                    break;
                // KGCG_NAA2 matches KGCG_NAA in b + 0 through b + 7 and differs only at b + 8,
                // which is 0x32 here and 0x00 in KGCG_NAA. Editing the shared prefix means editing
                // both cases.
                case SelectedFont.KGCG_NAA2:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x43;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x5F;
                    writes[b + 5] = 0x4E;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x32;
                    break;
                case SelectedFont.KGCG_Web:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x43;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x5F;
                    writes[b + 5] = 0x57;
                    writes[b + 6] = 0x65;
                    writes[b + 7] = 0x62;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KGCG_AA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x43;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x5F;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KGFT:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x46;
                    writes[b + 3] = 0x54;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KGHC_AA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x48;
                    writes[b + 3] = 0x43;
                    writes[b + 4] = 0x2D;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KGWa:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x57;
                    writes[b + 3] = 0x61;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.KleeAA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x6C;
                    writes[b + 2] = 0x65;
                    writes[b + 3] = 0x65;
                    writes[b + 4] = 0x41;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                // KozGoM_AA and KozGoR_AA differ only at b + 5 (0x4D against 0x52); the other
                // eight positions are identical.
                case SelectedFont.KozGoM_AA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x6F;
                    writes[b + 2] = 0x7A;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x6F;
                    writes[b + 5] = 0x4D;
                    writes[b + 6] = 0x2D;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x41;
                    break;
                case SelectedFont.KozGoR_AA:
                    writes[b + 0] = 0x4B;
                    writes[b + 1] = 0x6F;
                    writes[b + 2] = 0x7A;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x6F;
                    writes[b + 5] = 0x52;
                    writes[b + 6] = 0x2D;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x41;
                    break;
                case SelectedFont.MillyAA:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x6C;
                    writes[b + 3] = 0x6C;
                    writes[b + 4] = 0x79;
                    writes[b + 5] = 0x41;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                // Migu_1M, Migu_1P and Migu_1VS share b + 0 through b + 5. They differ from b + 6
                // on, and Migu_1VS is the only one of the three that writes a nonzero byte at b +
                // 7.
                case SelectedFont.Migu_1M:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x75;
                    writes[b + 4] = 0x20;
                    writes[b + 5] = 0x31;
                    writes[b + 6] = 0x4d;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Migu_1P:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x75;
                    writes[b + 4] = 0x20;
                    writes[b + 5] = 0x31;
                    writes[b + 6] = 0x50;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Migu_1VS:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x75;
                    writes[b + 4] = 0x20;
                    writes[b + 5] = 0x31;
                    writes[b + 6] = 0x56;
                    writes[b + 7] = 0x53;
                    writes[b + 8] = 0x00;
                    break;
                // The four MigMix cases share b + 0 through b + 6 and differ only at b + 7 and b +
                // 8. Each of them fills all nine positions with nonzero bytes.
                case SelectedFont.MigMix_1M:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x4d;
                    writes[b + 4] = 0x69;
                    writes[b + 5] = 0x78;
                    writes[b + 6] = 0x20;
                    writes[b + 7] = 0x31;
                    writes[b + 8] = 0x4d;
                    break;
                case SelectedFont.MigMix_1P:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x4d;
                    writes[b + 4] = 0x69;
                    writes[b + 5] = 0x78;
                    writes[b + 6] = 0x20;
                    writes[b + 7] = 0x31;
                    writes[b + 8] = 0x50;
                    break;
                case SelectedFont.MigMix_2M:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x4d;
                    writes[b + 4] = 0x69;
                    writes[b + 5] = 0x78;
                    writes[b + 6] = 0x20;
                    writes[b + 7] = 0x32;
                    writes[b + 8] = 0x4D;
                    break;
                case SelectedFont.MigMix_2P:
                    writes[b + 0] = 0x4D;
                    writes[b + 1] = 0x69;
                    writes[b + 2] = 0x67;
                    writes[b + 3] = 0x4d;
                    writes[b + 4] = 0x69;
                    writes[b + 5] = 0x78;
                    writes[b + 6] = 0x20;
                    writes[b + 7] = 0x32;
                    writes[b + 8] = 0x50;
                    break;
                case SelectedFont.SherryAA:
                    writes[b + 0] = 0x53;
                    writes[b + 1] = 0x68;
                    writes[b + 2] = 0x65;
                    writes[b + 3] = 0x72;
                    writes[b + 4] = 0x72;
                    writes[b + 5] = 0x79;
                    writes[b + 6] = 0x41;
                    writes[b + 7] = 0x41;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Takao明朝:
                    writes[b + 0] = 0x54;
                    writes[b + 1] = 0x61;
                    writes[b + 2] = 0x6b;
                    writes[b + 3] = 0x61;
                    writes[b + 4] = 0x6f;
                    writes[b + 5] = 0x96;
                    writes[b + 6] = 0xbe;
                    writes[b + 7] = 0x92;
                    writes[b + 8] = 0xa9;
                    break;
                case SelectedFont.T1号:
                    writes[b + 0] = 0x54;
                    writes[b + 1] = 0x31;
                    writes[b + 2] = 0x8d;
                    writes[b + 3] = 0x86;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.Konatu:
                    writes[b + 0] = 0x4b;
                    writes[b + 1] = 0x6f;
                    writes[b + 2] = 0x6e;
                    writes[b + 3] = 0x61;
                    writes[b + 4] = 0x74;
                    writes[b + 5] = 0x75;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.ほにゃ字:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0xd9;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0xc9;
                    writes[b + 4] = 0x82;
                    writes[b + 5] = 0xe1;
                    writes[b + 6] = 0x8e;
                    writes[b + 7] = 0x9a;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.イバラ字:
                    writes[b + 0] = 0x83;
                    writes[b + 1] = 0x43;
                    writes[b + 2] = 0x83;
                    writes[b + 3] = 0x6f;
                    writes[b + 4] = 0x83;
                    writes[b + 5] = 0x89;
                    writes[b + 6] = 0x8e;
                    writes[b + 7] = 0x9a;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.切絵字:
                    writes[b + 0] = 0x90;
                    writes[b + 1] = 0xd8;
                    writes[b + 2] = 0x8a;
                    writes[b + 3] = 0x47;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.水面字:
                    writes[b + 0] = 0x90;
                    writes[b + 1] = 0x85;
                    writes[b + 2] = 0x96;
                    writes[b + 3] = 0xca;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.モフ字:
                    writes[b + 0] = 0x83;
                    writes[b + 1] = 0x82;
                    writes[b + 2] = 0x83;
                    writes[b + 3] = 0x74;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.へた字:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0xd6;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0xbd;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.雑字:
                    writes[b + 0] = 0x8e;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x8e;
                    writes[b + 3] = 0x9a;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.怨霊:
                    writes[b + 0] = 0x89;
                    writes[b + 1] = 0x85;
                    writes[b + 2] = 0x97;
                    writes[b + 3] = 0xec;
                    writes[b + 4] = 0x00;
                    writes[b + 5] = 0x00;
                    writes[b + 6] = 0x00;
                    writes[b + 7] = 0x00;
                    writes[b + 8] = 0x00;
                    break;
                case SelectedFont.あくびん:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0xa0;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0xad;
                    writes[b + 4] = 0x82;
                    writes[b + 5] = 0xd1;
                    writes[b + 6] = 0x82;
                    writes[b + 7] = 0xf1;
                    writes[b + 8] = 0x00;
                    break;
                // A SelectedFont value with no case here writes nothing into positions 0 to 8.
                // Those bytes keep their earlier contents, and the only signal is the message
                // passed to EVNEVIOErrorMessage.
                default:
                    // The call does not stop the method: execution continues to the loop below. So
                    // with count above 9, the tail b + 9 onward is still zeroed even though the
                    // first nine bytes were not set.
                    EVNEVIOErrorMessage("フォントバリアントの定義がありません。");
                    break;
            }
            // Starts at 9 because the switch has already written b + 0 through b + 8. With count
            // of 9 or less the loop body never runs, so a count below 9 does not shorten the
            // write. For count 16 it zeroes b + 9 through b + 15, which is seven bytes.
            for (int i = 9; i < count; i++)
            {
                // Writes the zero padding that follows the pattern, so the whole field of count
                // bytes ends up fully defined when count is above 9.
                writes[b + i] = 0x00;
            }
        }

        /// <summary>
        /// Same contract as SetFontNameBytes but with eleven-byte patterns: it fills writes[index]
        /// through writes[index + 10], then zeroes up to count - 1. The buffer must hold at least
        /// index + max(11, count) bytes. For index 0 and count 16, bytes 0 to 10 take the pattern
        /// and 11 to 15 become 0x00.
        /// </summary>
        private void SetPFontNameBytes(byte[] writes, SelectedFont fnt, int index, int count)
        {
            // As in the nine-byte version, all offsets are relative to b, so the caller places the
            // field just by choosing index.
            int b = index;
            // Only eight SelectedFont values have cases here and there is no default. For any
            // other value the first eleven positions are left as they were and no message is
            // raised, though the tail loop below still runs.
            switch (fnt)
            {
                // All eleven bytes here are nonzero, so a field written with count 11 has no zero
                // byte. Osaka is the other case in this method with that property.
                case SelectedFont.ＭＳ明朝:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0x6c;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0x72;
                    writes[b + 4] = 0x20;
                    writes[b + 5] = 0x82;
                    writes[b + 6] = 0x6f;
                    writes[b + 7] = 0x96;
                    writes[b + 8] = 0xbe;
                    writes[b + 9] = 0x92;
                    writes[b + 10] = 0xa9;
                    break;
                // The zero at b + 10 is the only padding in this pattern. It is written by the
                // case because the tail loop starts at 11 and never reaches it.
                case SelectedFont.花鳥風月:
                    writes[b + 0] = 0x89;
                    writes[b + 1] = 0xd4;
                    writes[b + 2] = 0x92;
                    writes[b + 3] = 0xb9;
                    writes[b + 4] = 0x95;
                    writes[b + 5] = 0x97;
                    writes[b + 6] = 0x8c;
                    writes[b + 7] = 0x8e;
                    writes[b + 8] = 0x82;
                    writes[b + 9] = 0x6f;
                    writes[b + 10] = 0x00;
                    break;
                // HG明朝B and HG明朝E share b + 0 through b + 6 and b + 8 through b + 10 in this
                // method. They differ only at b + 7 (0x42 here, 0x45 in the next case), one
                // position later than in SetFontNameBytes.
                case SelectedFont.HG明朝B:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x50;
                    writes[b + 3] = 0x96;
                    writes[b + 4] = 0xbe;
                    writes[b + 5] = 0x92;
                    writes[b + 6] = 0xa9;
                    writes[b + 7] = 0x42;
                    writes[b + 8] = 0x00;
                    writes[b + 9] = 0x00;
                    writes[b + 10] = 0x00;
                    break;
                case SelectedFont.HG明朝E:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x50;
                    writes[b + 3] = 0x96;
                    writes[b + 4] = 0xbe;
                    writes[b + 5] = 0x92;
                    writes[b + 6] = 0xa9;
                    writes[b + 7] = 0x45;
                    writes[b + 8] = 0x00;
                    writes[b + 9] = 0x00;
                    writes[b + 10] = 0x00;
                    break;
                case SelectedFont.HG行書体:
                    writes[b + 0] = 0x48;
                    writes[b + 1] = 0x47;
                    writes[b + 2] = 0x50;
                    writes[b + 3] = 0x8d;
                    writes[b + 4] = 0x73;
                    writes[b + 5] = 0x8f;
                    writes[b + 6] = 0x91;
                    writes[b + 7] = 0x91;
                    writes[b + 8] = 0xcc;
                    writes[b + 9] = 0x00;
                    writes[b + 10] = 0x00;
                    break;
                // Each case must set all eleven positions, b + 0 through b + 10, including
                // trailing zeros such as b + 8 to b + 10 here. A case that stopped at b + 8 would
                // leave b + 9 and b + 10 unchanged.
                case SelectedFont.ふい字:
                    writes[b + 0] = 0x82;
                    writes[b + 1] = 0xd3;
                    writes[b + 2] = 0x82;
                    writes[b + 3] = 0xa2;
                    writes[b + 4] = 0x8e;
                    writes[b + 5] = 0x9a;
                    writes[b + 6] = 0x82;
                    writes[b + 7] = 0x6f;
                    writes[b + 8] = 0x00;
                    writes[b + 9] = 0x00;
                    writes[b + 10] = 0x00;
                    break;
                case SelectedFont.Arisaka:
                    writes[b + 0] = 0x41;
                    writes[b + 1] = 0x72;
                    writes[b + 2] = 0x69;
                    writes[b + 3] = 0x73;
                    writes[b + 4] = 0x61;
                    writes[b + 5] = 0x6b;
                    writes[b + 6] = 0x61;
                    writes[b + 7] = 0x2d;
                    writes[b + 8] = 0x41;
                    writes[b + 9] = 0x41;
                    writes[b + 10] = 0x00;
                    break;
                // The pattern runs to b + 10 with no zero byte. A terminating or padding zero only
                // follows when count is larger than 11.
                case SelectedFont.Osaka:
                    writes[b + 0] = 0x4f;
                    writes[b + 1] = 0x73;
                    writes[b + 2] = 0x61;
                    writes[b + 3] = 0x6b;
                    writes[b + 4] = 0x61;
                    writes[b + 5] = 0x81;
                    writes[b + 6] = 0x5b;
                    writes[b + 7] = 0x93;
                    writes[b + 8] = 0x99;
                    writes[b + 9] = 0x95;
                    writes[b + 10] = 0x9d;
                    break;
            }
            // Starts at 11 to match the eleven positions every case writes. With count of 11 or
            // less it does nothing, and a count below 11 still leaves all eleven pattern bytes
            // written.
            for (int i = 11; i < count; i++)
            {
                // Zeroes the remainder of the field after the pattern, so the same count gives the
                // same field width as the caller expects.
                writes[b + i] = 0x00;
            }
        }
        /// <summary>
        /// When this handler runs, it calls SaveInitXml on each selection change of the combo box.
        /// In Windows Forms SelectedIndexChanged is also raised when the index is changed from
        /// code, so the save happens for those changes as well.
        /// </summary>
        private void cmbPartyMake_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs once per change, with no check of the new selection and no use of sender or e.
            SaveInitXml();
        }
        /// <summary>
        /// Standard Windows Forms dispose override: managed parts are released only on the
        /// disposing path, and the base Form cleanup always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, that is, on an
            // explicit Dispose call rather than from a finalizer. The null check covers a form
            // that never created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case, so the base Form releases its own resources whether or not
            // components existed.
            base.Dispose(disposing);
        }
    }
}
