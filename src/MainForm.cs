/*
 * Edits one stage of a GBA ROM as two 16x16 grids: a 32-byte bit grid (the minimap) and a 128-byte
 * grid of 4-bit codes (the map). loadMinimap and loadMap find each block through a pointer per
 * rescue plus a stage step, then read it into the shared arrays. Clicks edit those arrays in
 * place, and BSaveROMClick writes both back to the same offsets. makeMap merges both arrays into
 * one 256-cell tile list, used to draw the map and as the .map export, so loadMinimap runs before
 * loadMap to let the map redraw see the new bits.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace LogicGuru
{
	public partial class MainForm : Form
	{
		bool ROMLoaded = false;
		byte[] minimapData = new byte[32];
		byte[] mapData = new byte[128];
		/// <summary>
		/// Highlighted chooser entry: 0 clears a minimap bit, 1 sets it, and higher values write
		/// code selTile-1 into the map.
		/// </summary>
		int selTile = 0;
		/// <summary>
		/// Zero-based indices of the last loadMap call, which BSaveROMClick writes to.
		/// </summary>
		int loadedRescue = 0;
		int loadedStage = 0;
		
		public MainForm()
		{
			InitializeComponent();
		}
		
		void BOpenROMClick(object sender, System.EventArgs e)
		{
			if (openROM.ShowDialog() == DialogResult.OK)
			{
				ROMFile = openROM.FileName;
				ROMLoaded = true;
				loadMinimap();
				loadMap();
			}
		}
		
		void BSaveMapClick(object sender, System.EventArgs e)
		{
			if (ROMLoaded && (saveMap.ShowDialog() == DialogResult.OK))
			{	
				byte[] buff = makeMap(minimapData, mapData);
				FileStream stream = new FileStream(saveMap.FileName, FileMode.Create);
				// makeMap always returns 256 bytes, one per cell of the 16x16 grid.
				stream.Write(buff, 0, 256);
				stream.Dispose();
				MessageBox.Show("Map file saved successfully.");
			}
		}
		
		void BChangeStageClick(object sender, System.EventArgs e)
		{
			if (ROMLoaded)
			{
				loadMinimap();
				loadMap();
			}
		}
		
		void BSaveROMClick(object sender, System.EventArgs e)
		{
			if (ROMLoaded)
			{
				// The stage that was last loaded, not the one now typed in the text boxes.
				int rescue = loadedRescue;
				int stage = loadedStage;
				using (FileStream stream = new FileStream(ROMFile, FileMode.Open))
				{
					BinaryReader br = new BinaryReader(stream);
					BinaryWriter bw = new BinaryWriter(stream);
					
					//Seek Minimap
					stream.Seek((rescue<<2) + 425392, SeekOrigin.Begin);
					// Each rescue has a 4-byte pointer and stages follow it in 32-byte steps;
					// subtracting 0x08000000 turns the GBA ROM bus address into a file offset.
					int minimapOffset = br.ReadInt32() + (stage<<5) - 0x08000000;
					
					//Seek Map
					stream.Seek((rescue<<2) + 425340, SeekOrigin.Begin);
					int mapOffset = br.ReadInt32() + (stage<<7) - 0x08000000;
					
					//Save
					stream.Seek(minimapOffset, SeekOrigin.Begin);
					bw.Write(minimapData);
					stream.Seek(mapOffset, SeekOrigin.Begin);
					bw.Write(mapData);
				}
				MessageBox.Show("Changes saved successfully.");
			}
		}
		
		void PMinimapPaint(object sender, PaintEventArgs e)
		{
			if (ROMLoaded)
				dispMinimap(e.Graphics);
		}
		
		void PMapPaint(object sender, PaintEventArgs e)
		{
			if (ROMLoaded)
				dispMap(e.Graphics);
		}
		
		void PChooserPaint(object sender, PaintEventArgs e)
		{
			dispChooser(e.Graphics);
		}
		
		void PMinimapMouseDown(object sender, MouseEventArgs e)
		{
			if (ROMLoaded)
			{
				// Minimap cells are 4 pixels square, so a click at (13, 9) toggles cell (3, 2).
				int x = e.X/4;
				int y = e.Y/4;
				minimapToggle(x, y);
				Graphics gMinimap = pMinimap.CreateGraphics();
				// The map is redrawn as well, since makeMap takes its base cells from the minimap
				// bits.
				Graphics gMap = pMap.CreateGraphics();
				dispMinimap(gMinimap);
				dispMap(gMap);
				gMinimap.Dispose();
				gMap.Dispose();
			}
		}
		
		void PMapMouseDown(object sender, MouseEventArgs e)
		{
			// Also wired to MouseMove, so holding a button paints a stroke; the bounds check drops
			// moves outside the 128-pixel panel.
			if (ROMLoaded && (e.Button != MouseButtons.None))
			{
				int x = e.X/8;
				int y = e.Y/8;
				if (x < 0 || x > 15 || y < 0 || y > 15)
					return;
				mapDraw(x, y);
				Graphics gMinimap = pMinimap.CreateGraphics();
				Graphics gMap = pMap.CreateGraphics();
				dispMinimap(gMinimap);
				dispMap(gMap);
				gMinimap.Dispose();
				gMap.Dispose();
			}
		}
		
		void PChooserMouseDown(object sender, MouseEventArgs e)
		{
			Graphics g = pChooser.CreateGraphics();
			Pen p = new Pen(pChooser.BackColor);
			// Erases the old highlight by drawing over it in the background color.
			g.DrawRectangle(p, 0, 9*selTile, 9, 9);
			// Slots are 9 pixels apart after a 1-pixel border, so y = 20 selects entry 2.
			selTile = (e.Y-1)/9;
			dispChooser(g);
			g.Dispose();
			p.Dispose();
		}
		
		void minimapToggle(int x, int y)
		{
			// Each row is two bytes: the first holds columns 8-15, the second columns 0-7, bit 7
			// leftmost. Cell (3, 2) is byte 5, mask 0x10.
			int index = y*2 + (x>7 ? 0 : 1);
			minimapData[index] ^= (byte) (1 << (7 - x%8));
		}
		
		void mapDraw(int x, int y)
		{
			byte tile = 0;
			// Entries 0 and 1 only clear or set the minimap bit and leave code 0 in the map cell.
			if (selTile == 0)
			{
				int index = y*2 + (x>7 ? 0 : 1);
				minimapData[index] &= (byte) (0xFF ^ (1 << (7 - x%8)));
			}
			else if (selTile == 1)
			{
				int index = y*2 + (x>7 ? 0 : 1);
				minimapData[index] |= (byte) (1 << (7 - x%8));
			}
			else
			{
				tile = (byte) (selTile-1);
			}
			
			// Two cells per byte, even x in the high nibble; x = 5, y = 1 is byte 10, low nibble.
			int mapIndex = y*8 + x/2;
			if ((x%2) == 0)
			{
				mapData[mapIndex] &= 0x0F;
				mapData[mapIndex] |= (byte) (tile << 4);
			}
			else
			{
				mapData[mapIndex] &= 0xF0;
				mapData[mapIndex] |= tile;
			}
		}
		
		void loadMinimap()
		{
			int rescue = Convert.ToInt32(tRescue.Text)-1;
			int stage = Convert.ToInt32(tStage.Text)-1;
			using (FileStream stream = new FileStream(ROMFile, FileMode.Open))
			{
				BinaryReader br = new BinaryReader(stream);
				
				//Seek Minimap
				stream.Seek((rescue<<2) + 425392, SeekOrigin.Begin);
				int minimapOffset = br.ReadInt32() + (stage<<5) - 0x08000000;
				
				//Read
				stream.Seek(minimapOffset, SeekOrigin.Begin);
				minimapData = br.ReadBytes(32);
			}
			Graphics g = pMinimap.CreateGraphics();
			dispMinimap(g);
			g.Dispose();
		}
		
		void loadMap()
		{
			int rescue = Convert.ToInt32(tRescue.Text)-1;
			int stage = Convert.ToInt32(tStage.Text)-1;
			using (FileStream stream = new FileStream(ROMFile, FileMode.Open))
			{
				BinaryReader br = new BinaryReader(stream);
				
				//Seek Map
				stream.Seek((rescue<<2) + 425340, SeekOrigin.Begin);
				int mapOffset = br.ReadInt32() + (stage<<7) - 0x08000000;
				
				//Read
				stream.Seek(mapOffset, SeekOrigin.Begin);
				mapData = br.ReadBytes(128);
			}
			// Only loadMap records these, so saving targets the stage whose map was last read.
			loadedRescue = rescue;
			loadedStage = stage;
			Graphics g = pMap.CreateGraphics();
			dispMap(g);
			g.Dispose();
		}
		
		void dispMinimap(Graphics g)
		{
			Image tiles = iMinimap.BackgroundImage;
			
			for(int j=0; j<32; j+=2)
			{
				for(int i=0; i<8; i++)
				{
					// Bit value 0 or 1 picks the left or right 4-pixel tile; bit i of the even
					// byte lands in column 15-i.
					Rectangle src = new Rectangle(4*((minimapData[j] >> i) & 1), 0, 4, 4);
					Rectangle dest = new Rectangle(4*(15-i), 4*(j/2), 4, 4);
					g.DrawImage(tiles, dest, src, GraphicsUnit.Pixel);
				}
				for(int i=0; i<8; i++)
				{
					Rectangle src = new Rectangle(4*((minimapData[j+1] >> i) & 1), 0, 4, 4);
					Rectangle dest = new Rectangle(4*(7-i), 4*(j/2), 4, 4);
					g.DrawImage(tiles, dest, src, GraphicsUnit.Pixel);
				}
			}
		}
		
		void dispMap(Graphics g)
		{
			Image tiles = iMap.BackgroundImage;
			byte[] buff = makeMap(minimapData, mapData);
			
			for(int i=0; i<256; i++)
			{
				// Each buffer value selects an 8-pixel tile from the iMap strip.
				Rectangle src = new Rectangle(8*buff[i], 0, 8, 8);
				Rectangle dest = new Rectangle(8*(i%16), 8*(i/16), 8, 8);
				g.DrawImage(tiles, dest, src, GraphicsUnit.Pixel);
			}
		}
		
		void dispChooser(Graphics g)
		{
			Image tiles = iMap.BackgroundImage;
			
			for(int i=0; i<7; i++)
			{
				Rectangle src = new Rectangle(8*i, 0, 8, 8);
				Rectangle dest = new Rectangle(1, 9*i + 1, 8, 8);
				g.DrawImage(tiles, dest, src, GraphicsUnit.Pixel);
			}
			
			Pen p = new Pen(Color.Blue);
			g.DrawRectangle(p, 0, 9*selTile, 9, 9);
			p.Dispose();
		}
		
		byte[] makeMap(byte[] minimap, byte[] map)
		{
			byte[] buff = new byte[256];
			for(int j=0; j<32; j+=2)
			{
				for(int i=0; i<8; i++)
				{
					// j steps by 2, so 8*j is the start of row j/2 in the 16-wide buffer.
					buff[0x08*j + (15-i)] = (byte) ((minimap[j] >> i) & 1);
				}
				for(int i=0; i<8; i++)
				{
					buff[0x08*j + (7-i)] = (byte) ((minimap[j+1] >> i) & 1);
				}
			}
			for(int j=0; j<128; j+=8)
			{
				for(int i=0; i<8; i++)
				{
					int low = map[j+i] & 0x0F;
					int high = map[j+i] >> 4;
					if (high > 0)
					{
						// A nonzero code c becomes tile c+1, or c+5 when c is 2 or 3 over a clear
						// minimap cell: code 2 gives 7 over a clear cell, 3 over a set one.
						bool wet = ((buff[2*j + (2*i)] == 0) && ((high == 2) || (high == 3)));
						buff[2*j + (2*i)] = (byte) (high + 1 + (wet ? 4 : 0));
					}
					if (low > 0)
					{
						bool wet = ((buff[2*j + (2*i) + 1] == 0) && ((low == 2) || (low == 3)));
						buff[2*j + (2*i) + 1] = (byte) (low + 1 + (wet ? 4 : 0));
					}
				}
			}
			return buff;
		}
	}
}
