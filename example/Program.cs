using NETMouse.Extensions;
using NETMouse.Utils;

using System;

// Reads a 2 by 2 matrix; a bad entry is reported and the all-zero matrix comes back.
int[,] matrix = MatricesUtils.ReadIntMatrix(2, 2, e => Console.WriteLine(e.Message));

for (int i = 0; i < 2; i++)
{
    matrix[i, 0].ToString().Print(" ");
    matrix[i, 1].PrintLine();
}
