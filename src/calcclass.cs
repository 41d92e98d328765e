/*
 * Compares a 16-character key with pseudo-random characters generated from seeds 1024 through
 * 5120, and keeps the matching seed in xrand. Rand is a linear congruential generator whose state
 * lives in seed, so every reseed changes all later draws. registerclass checks all four groups
 * and, on success, stores the key bitwise-inverted.
 */
using System;

namespace IXTENOR
{
	class calcclass
	{
		private char[] key = new char[16];
	    private int seed = 5555;
	    private int xrand;
        /// <summary>
        /// Passing -1 only reads the seed; any other value replaces it first.
        /// </summary>
        private int GetSetSrand(int num = -1)
	    {
	        if (num != -1)
	        {
	            seed = num;
	        }
	        return seed;
	    }
	    private int Rand()
	    {
	        uint a = (uint)GetSetSrand();
	        // Unsigned arithmetic wraps modulo 2^32, and the result modulo 32767 falls in 0 to
	        // 32766.
	        a = a*8253729u + 2396403u;
	        GetSetSrand((int) a);
	        return (int) (a%32767);
	    }
	    
        public calcclass()
	    {
			xrand = 0;
		}
		
	    public calcclass(char[] pew)
	    {

            pew.CopyTo(key, 0);

            int z = 1024;
            for (; z <= (1024 * 5); z++)
			{
	            int keyy = 0;

	            GetSetSrand(z);

	            for (int y = 0; y < (4); y++)
				{
	                int rnd = 60;
	                // Draws a value from 48 to 89 and redraws anything from 58 to 64, the same
	                // rule registerclass uses.
	                while (rnd >= 58 && rnd <= 64)
	                {
	                    int a = Rand()%42;
	                    rnd = a + 0x30;
	                }
	
	                if (key[y+(4 * 3)] == ~rnd)
	                {
	                    keyy++;
	                }
	            }
	            if (keyy == 4)
	            {
	                break;
	            }
	        }
	        // If no seed matched, z ends at 5121.
	        xrand = z;
	    }
		
	    public int registerclass(char[] pew)
	    {
            pew.CopyTo(key, 0);

            UInt32 keyy = 0;
            xrand = 1024;
            for (; xrand <= (1024 * 5); xrand++)
            {
                keyy = 1;

                GetSetSrand(xrand);
                // Groups 0 to 2 each reseed from the previous Rand result, so they chain; group 3
                // restarts from xrand itself.
                for (int a = 0; a < (4 - 1); a++)
                {
                    GetSetSrand(Rand());

                    for (int i = 0; i < (4); i++)
                    {
                        int rnd = 60;
                        while (rnd >= 58 && rnd <= 64)
                        {
                            rnd = (Rand() % 42) + 0x30;
                        }

                        if (key[i + (4 * a)] == rnd)
                        {
                            // keyy starts at 1 and doubles only on a match, so all 16 matches give
                            // 65536.
                            keyy = keyy << 1;
                        }
                    }
                }
                GetSetSrand(xrand);

                for (int i = 0; i < (4); i++)
                {
                    int rnd = 60;
                    while (rnd >= 58 && rnd <= 64)
                    {
                        rnd = Rand()%42 + 0x30;
                    }

                    if (key[i + (4 * (4 - 1))] == rnd)
                    {
                        keyy = keyy << 1;
                    }
                }
                if (keyy == (64 * 1024))
                {
                    break;
                }
            }
	        if (keyy == (64*1024))
	        {
                for (int i = 0; i < (16); i++)
                {
                    // Each character is stored bitwise complemented; for example 65 becomes 65470
                    // as a char.
                    key[i] = (char) ~key[i];
                }

                return 1;
	        }
	        else
	        {
	        	// xrand is zeroed, so a failed check leaves no seed.
	        	xrand = 0; 
	        	return 0;
	        } 
	    }
	}
}
