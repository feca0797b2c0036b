using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MyTools {
    public static class Tools
    {
        /// <summary>
        /// Only the text between the first '?' and any next '?' is appended to the fixed base.
        /// Without a '?' the result is null and the connected flag is left untouched.
        /// </summary>
        public static string GenerateConnectionURL(string URL)
        {
            string URLBase = "https://www.kitchen-api.example/api/tools/token/auth?";
            string endUrl = null;

            if (URL.Contains("?"))
            {
                // Splitea [0] => URLBASE , [1] => Query
                string[] allUrl = URL.Split('?');

                endUrl = URLBase + allUrl[1];
                ApiController.connected = true;
            }

            Debug.Log("endURL =>> " + endUrl);

            return endUrl;
        }


        /// <summary>
        /// Turns a string into a list of digits. DigitosAString does the reverse.
        /// Keeps only digit characters, in their order. For example "a1b23" gives [1, 2, 3], and a
        /// string with no digits gives an empty list.
        /// </summary>
        public static List<int> StringADigitos(string cadena)
        {
            List<int> digitos = new List<int>();
            foreach (char caracter in cadena)
            {
                if (char.IsDigit(caracter))
                {
                    // Resta el valor ASCII de '0' al valor ASCII del carácter para convertirlo a un dígito numérico
                    digitos.Add(caracter - '0');
                }
            }
            return digitos;
        }

        /// <summary>
        /// This reverses StringADigitos. Values outside 0..9 are dropped, so [1, 12, 3] gives "13".
        /// </summary>
        public static string DigitosAString(List<int> lista)
        {
            string cadena = "";
            foreach (int numero in lista)
            {
                if (numero >= 0 && numero <= 9)
                {
                    cadena += numero.ToString();
                }
            }
            return cadena;
        }
    }
}
