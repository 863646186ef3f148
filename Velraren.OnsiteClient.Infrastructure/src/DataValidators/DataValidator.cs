/*
 * Validates contact details, identity documents, passwords and check-in codes, mostly by matching
 * patterns kept in Regexs. The e-mail, mobile, mainland ID card, password and phone checks throw
 * ArgumentNullException on missing input instead of returning false. IsValidCard chains the
 * individual document checks. Each Async method runs its sync counterpart at once and wraps the
 * result in a completed task.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Infrastructure.DataValidators
{
    public class DataValidator : IDataValidator
    {
        public bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                throw new ArgumentNullException(nameof(email));
            }

            return Regexs.Email.IsMatch(email);
        }

        /// <summary>
        /// International accepts a match of any pattern in InternationalMobiles. The default
        /// ChineseMainlandOnly accepts ChinaMobile or China86Mobile, and HkMacaoTwOnly accepts
        /// HkMacaoTwMobile. Any other area value falls through to the union of the mainland and
        /// HkMacaoTw patterns.
        /// </summary>
        public bool IsValidMobile(string mobile, MobileArea area = MobileArea.ChineseMainlandOnly)
        {
            if (string.IsNullOrWhiteSpace(mobile))
            {
                throw new ArgumentNullException(nameof(mobile));
            }

            if (area == MobileArea.International)
            {
                return Regexs.InternationalMobiles.Any(regex => regex.IsMatch(mobile));
            }

            if (area == MobileArea.ChineseMainlandOnly)
            {
                return Regexs.ChinaMobile.IsMatch(mobile) || Regexs.China86Mobile.IsMatch(mobile);
            }

            if (area == MobileArea.HkMacaoTwOnly)
            {
                return Regexs.HkMacaoTwMobile.IsMatch(mobile);
            }

            return Regexs.ChinaMobile.IsMatch(mobile) || Regexs.China86Mobile.IsMatch(mobile) ||
                   Regexs.HkMacaoTwMobile.IsMatch(mobile);
        }

        public bool IsValidIdCardNo(string cardNo)
        {
            if (string.IsNullOrWhiteSpace(cardNo))
            {
                throw new ArgumentNullException(nameof(cardNo));
            }

            // Only 15- or 18-character input can pass; an 18-character value that the 18-digit
            // pattern does not match is then tested against the 15-digit pattern.
            if (cardNo.Length != 15 && cardNo.Length != 18)
            {
                return false;
            }

            var idCardNumber18 = Regexs.IdCardNumber18.Match(cardNo).Value;
            if (!string.IsNullOrWhiteSpace(idCardNumber18))
            {
                // Mainland resident ID check digit: the first 17 digits are multiplied by these
                // weights and summed, and the sum mod 11 indexes ends. For example, a sum of 200
                // gives 200 % 11 = 2, so the last character must be X. The comparison runs after
                // ToUpper, so x also passes.
                int[] weight = {7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2};
                string[] ends = {"1", "0", "X", "9", "8", "7", "6", "5", "4", "3", "2"};
                int result = 0;
                for (int i = 0; i < idCardNumber18.Length - 1; i++)
                {
                    result += int.Parse(idCardNumber18[i].ToString()) * weight[i];
                }

                int x = result % 11;
                return ends[x] == idCardNumber18.Substring(17).ToUpper();
            }

            return Regexs.IdCardNumber15.IsMatch(cardNo);
        }

        public async Task<bool> IsValidMobileAsync(string mobile, MobileArea area = MobileArea.ChineseMainlandOnly)
        {
            // Because this method is async, an ArgumentNullException from the check is stored in
            // the returned task and surfaces when the task is awaited, not at the call.
            return await Task.FromResult(IsValidMobile(mobile, area));
        }

        public async Task<bool> IsValidEmailAsync(string email)
        {
            return await Task.FromResult(IsValidEmail(email));
        }

        public async Task<bool> IsValidIdCardNoAsync(string cardNo)
        {
            return await Task.FromResult(IsValidIdCardNo(cardNo));
        }

        public bool IsValidHkMacaoIdCardNo(string cardNo)
        {
            // No null guard here; Regex.IsMatch throws ArgumentNullException for null input.
            return Regexs.HkMacaoIdCardNumber.IsMatch(cardNo);
        }

        public async Task<bool> IsValidHkMacaoIdCardNoAsync(string cardNo)
        {
            return await Task.FromResult(IsValidHkMacaoIdCardNo(cardNo));
        }

        public bool IsValidTwIdCardNo(string cardNo)
        {
            return Regexs.TwIdCardNumber.IsMatch(cardNo);
        }

        public async Task<bool> IsValidTwIdCardNoAsync(string cardNo)
        {
            return await Task.FromResult(IsValidTwIdCardNo(cardNo));
        }

        public bool IsValidPassPortNumber(string number)
        {
            return Regexs.PassPortNumber.IsMatch(number);
        }

        public async Task<bool> IsValidPassPortNumberAsync(string number)
        {
            return await Task.FromResult(IsValidPassPortNumber(number));
        }

        public bool IsValidOfficerCardNumber(string number)
        {
            return Regexs.OfficerCardNumber.IsMatch(number);
        }

        public async Task<bool> IsValidOfficerCardNumberAsync(string number)
        {
            return await Task.FromResult(IsValidOfficerCardNumber(number));
        }

        public bool IsValidAccountCard(string number)
        {
            return Regexs.AccountCard.IsMatch(number);
        }

        public async Task<bool> IsValidAccountCardAsync(string number)
        {
            return await Task.FromResult(IsValidAccountCard(number));
        }

        /// <summary>
        /// Tries each document kind whose flag is set in a fixed order and returns true at the
        /// first match; no set flags gives false. With IdCard set, a null or whitespace number
        /// throws from IsValidIdCardNo before any other kind is tried.
        /// </summary>
        public bool IsValidCard(string number, CardType cardType = CardType.All)
        {
            if (cardType.HasFlag(CardType.IdCard))
            {
                if (IsValidIdCardNo(number))
                {
                    return true;
                }
            }

            if (cardType.HasFlag(CardType.HkMacaoIdCard))
            {
                if (IsValidHkMacaoIdCardNo(number))
                {
                    return true;
                }
            }

            if (cardType.HasFlag(CardType.TwIdCard))
            {
                if (IsValidTwIdCardNo(number))
                {
                    return true;
                }
            }

            if (cardType.HasFlag(CardType.PassPort))
            {
                if (IsValidPassPortNumber(number))
                {
                    return true;
                }
            }

            if (cardType.HasFlag(CardType.OfficerCard))
            {
                if (IsValidOfficerCardNumber(number))
                {
                    return true;
                }
            }

            if (cardType.HasFlag(CardType.AccountCard))
            {
                if (IsValidAccountCard(number))
                {
                    return true;
                }
            }

            return false;
        }

        public async Task<bool> IsValidCardAsync(string number, CardType cardType = CardType.All)
        {
            return await Task.FromResult(IsValidCard(number, cardType));
        }

        public bool IsValidPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException(nameof(password));
            }

            // Input shorter than 8 characters fails before the strength pattern is consulted.
            if (password.Length < 8)
            {
                return false;
            }

            return Regexs.PasswordStrong.IsMatch(password);
        }

        public async Task<bool> IsValidPasswordAsync(string password)
        {
            return await Task.FromResult(IsValidPassword(password));
        }

        public bool IsValidPhone(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                throw new ArgumentNullException(nameof(phone));
            }

            return Regexs.PhoneFaxRegex.IsMatch(phone);
        }

        public bool IsValidWechatOrMobile(string wechat)
        {
            if (string.IsNullOrEmpty(wechat))
            {
                throw new ArgumentNullException(nameof(wechat));
            }

            var wechatResult = Regexs.WechatRegex.IsMatch(wechat);
            // Accepts a match of either WechatRegex or ChinaMobile; China86Mobile, which
            // IsValidMobile also tries, is not consulted here.
            var mobileResult = Regexs.ChinaMobile.IsMatch(wechat);

            if (wechatResult || mobileResult)
            {
                return true;
            }

            return false;
        }

        public bool IsValidCheckinCode(string checkinCode, int[] checkFlags)
        {
            // checkFlags must hold exactly nine weights, each from 1 to 9, or
            // ArgumentOutOfRangeException is thrown whatever the code; the code itself needs at
            // least 12 characters and a NumberRegex match.
            if (checkFlags == null || checkFlags.Length != 9 || checkFlags.Any(t => t < 1 || t > 9))
            {
                throw new ArgumentOutOfRangeException(nameof(checkFlags), "无效的校验位");
            }

            if (string.IsNullOrWhiteSpace(checkinCode) || checkinCode.Length < 12)
            {
                return false;
            }

            if (!Regexs.NumberRegex.IsMatch(checkinCode))
            {
                return false;
            }

            // The last three characters are the checksum, and the first nine digits of the
            // remainder are weighted. With all weights 1, 123456789045 gives 1+2+…+9 = 45, which
            // matches 045. Characters between the ninth and the checksum do not enter the sum.
            var checkSum = int.Parse(checkinCode.Substring(checkinCode.Length - 3, 3));
            var code = checkinCode.Substring(0, checkinCode.Length - 3);
            var val = CaculateCheckSum(code, checkFlags);

            return checkSum == val;
        }

        private int CaculateCheckSum(string code, int[] checkFlags)
        {
            // Parses each of the first nine characters as a single digit and multiplies it by the
            // weight at the same index; since digits and weights are at most 9, the sum stays at
            // or below 729 and fits in three digits.
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                sum += int.Parse(code[i].ToString()) * checkFlags[i];
            }

            return sum;
        }
    }
}
